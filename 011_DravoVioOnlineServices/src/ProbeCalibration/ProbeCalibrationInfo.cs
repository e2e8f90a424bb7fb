using System;

using DravoVio.Common;

namespace DravoVio.OnlineServices.ProbeCalibration
{
    /// <summary>
    /// Base calibration info class
    /// </summary>
    public abstract class CalibInfo
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the type of the cal.
        /// </summary>
        /// <value>The type of the cal.</value>
        public CalibrationType CalType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is U SD A1 selected.
        /// </summary>
        /// <value><c>true</c> if this instance is U SD A1 selected; otherwise, <c>false</c>.</value>
        public Boolean IsUSDA1Selected { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is U SD A2 selected.
        /// </summary>
        /// <value><c>true</c> if this instance is U SD A2 selected; otherwise, <c>false</c>.</value>
        public Boolean IsUSDA2Selected { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is U SD A3 selected.
        /// </summary>
        /// <value><c>true</c> if this instance is U SD A3 selected; otherwise, <c>false</c>.</value>
        public Boolean IsUSDA3Selected { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is cargo selected.
        /// </summary>
        /// <value><c>true</c> if this instance is cargo selected; otherwise, <c>false</c>.</value>
        public Boolean IsCargoSelected { get; set; }

        /// <summary>
        /// Indicates the ML5 controller version
        /// true - Unit is 9Q, 12D, 9D
        /// false - Unit is 9B, 12E, 9E (C1K)
        /// </summary>
        /// <value>
        /// <c>true</c> if version; otherwise, <c>false</c>.
        /// </value>
        public Boolean Version { get; set; }
        #endregion

    }

    /// <summary>
    /// External Calibration information class, which holds E0 data.
    /// </summary>
    public class ExternalCalibInfo : CalibInfo
    {
        /// <summary>
        /// Gets or sets the U SD a1 off set.
        /// </summary>
        /// <value>The U SD a1 off set.</value>
        public float? USDA1OffSet;
        /// <summary>
        /// Gets or sets the U SD a2 off set.
        /// </summary>
        /// <value>The U SD a2 off set.</value>
        public float? USDA2OffSet;
        /// <summary>
        /// Gets or sets the U SD a3 off set.
        /// </summary>
        /// <value>The U SD a3 off set.</value>
        public float? USDA3OffSet;
        /// <summary>
        /// Gets or sets the cargo off set.
        /// </summary>
        /// <value>The cargo off set.</value>
        public float? CargoOffSet;
    }

    /// <summary>
    /// Internal Calibration information class, which holds E0 data.
    /// </summary>
    public class InternalCalibInfo : CalibInfo
    {
        /// <summary>
        /// Gets or sets the bath temperature.
        /// </summary>
        /// <value>The bath temperature.</value>
        public float? BathTemperature;
    }
}
