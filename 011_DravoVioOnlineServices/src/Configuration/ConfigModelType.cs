namespace DravoVio.OnlineServices.Configuration
{
    /// <summary>
    /// The controller configuration page's name for a model's CfgType: RCO is a model the user
    /// saved (SaveCustomCTRLModel), which keeps its base model's number but not its words, so it is
    /// sent by its options with model number 0.
    /// </summary>
    public enum ConfigModelType
    {
        RCO = CfgType.CustomCfg,
    }
}
