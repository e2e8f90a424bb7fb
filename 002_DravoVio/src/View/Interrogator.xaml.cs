using System;
using Xamarin.Forms;
using DravoVio.OnlineServices;
using DravoVio.DataPlugin;
using DravoVio.Common;
using DravoVio.Common.ReportingEngine;
using DravoVio.BaseViewModelCode;
using Xamarin.Essentials;
using Utilities;
using DravoVio.Common.Reports;
namespace DravoVio.View
{
    public partial class Interrogator : ContentPage
    {
        async private void  ContentPage_Appearing(object sender, EventArgs e)
        {
            if (ApplicationOptions.IsDemoMode)
            {
                this.interrogatorViewModel.LoadDemoData();
            }
            else
            {
                // Each failed link refresh or thrown exception adds one to reattemptCounter, so at
                // most three failures are tolerated before the timer is turned off.
                if (ApplicationOptions.IsConnectedToController && this.reattemptCounter < 3)
                {
                    // Timer-driven refreshes run without the busy indicator, so only a
                    // user-visible appearance blocks the page.
                    if (!isFromTimer)
                    {
                        ((ViewModelBase)this.interrogatorViewModel).ShowBusyIndicator = true;
                    }
                    try
                    {
                        if (await DravoVio.OnlineServices.MLControllerInfo.RefreshSystemType()
                            || CommonData.ConnState == ConnectionState.Connected)
                        {

                        }
                        else if (this.reattemptCounter < 3)
                        {
                            this.reattemptCounter += 1;
                            if (!isFromTimer)
                            {
                                if (!isPageDisappeared && !isTimerTurnedOff
                                    && !this._timer.Enabled)
                                    this._timer.Start();
                                // Returning here still runs the finally block, which hides the
                                // busy indicator and clears isFromTimer.
                                return;
                            }
                        }
                        else
                        {
                            Tuple<bool, string, Common.IconType> loginSuccessInfo
                                = await ControllerManager.Instance.ConnectToController(
                                    ApplicationOptions.UserName,
                                    ApplicationOptions.Password);

                            if (loginSuccessInfo == null || !loginSuccessInfo.Item1)
                            {
                                this.isTimerTurnedOff = true;
                                if (this._timer != null)
                                    this._timer.Stop();
                                return;
                            }
                        }
                        await interrogatorViewModel.LoadData(isFromTimer);
                    }
                    catch (Exception ex)
                    {
                        // A failed load counts as an attempt; after the third failure, the next
                        // call takes the else branch and stops the timer.
                        this.reattemptCounter += 1;
                        LogHelper.WriteLog(LogType.Exception, "EXIT - DataDownload CodeBehind- LoadData - " + ex.Message + "\n" + ex.StackTrace);
                    }
                    finally
                    {
                        // The timer is restarted only while still linked, the page is visible and
                        // polling has not been turned off; the Enabled check avoids restarting a
                        // running timer.
                        if (ApplicationOptions.IsConnectedToController && !this.isPageDisappeared && !this.isTimerTurnedOff
                            && !this._timer.Enabled)
                            this._timer.Start();
                        ((ViewModelBase)this.interrogatorViewModel).ShowBusyIndicator = false;
                        // Cleared after every pass so that only the call that set the flag skips
                        // the busy indicator.
                        this.isFromTimer = false;
                    }
                }
                else
                {
                    // isTimerTurnedOff keeps the finally blocks of later calls from starting the
                    // timer again.
                    this.isTimerTurnedOff = true;
                    if (this._timer != null)
                        this._timer.Stop();
                }
            }
        }

        /// <summary>
        /// List cell that shows each item's DisplayText centred in black on a transparent
        /// background.
        /// </summary>
        public class LoadDataTemplate : ViewCell
        {
            public LoadDataTemplate()
            {
                Label label = new Label
                {
                    BackgroundColor = Color.Transparent,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                label.SetBinding(Label.TextProperty, new Binding("DisplayText"));
                label.TextColor = Color.Black;
                label.VerticalOptions = LayoutOptions.Center;
                this.View = label;
            }
        }
    }
}
