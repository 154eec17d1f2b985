/*
 * Builds and runs a five-page telemetry activation wizard: welcome, connected-collaborator check,
 * module selection, processing, and thanks. The presenter is created first, and the stored
 * telemetry config is read through it, so the module checkboxes and the module list start from
 * flags where 1 means on. Leaving the activation page either runs the processing steps with the
 * checked modules, or deletes the config and restarts services after a yes/no question and then
 * runs the same steps. The steps move through the shared nextStep field. Each step marks its label
 * on the processing page with a checkmark or error image, and the run stops at the first failure.
 */
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using CalneLia.Kernel.Core.Gui.Renderer.Sage;
using CalneLia.Kernel.Gui.Dialog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.Telemetrie
{

    /// <summary>
    /// Implements ITelemetryWizardView so the presenter can report errors, ask for quit
    /// confirmation and hook the cancel event, while the wizard hands the chosen module list back
    /// to the presenter.
    /// </summary>
    public class TelemetryWizard : Wizard, ITelemetryWizardView
    {
        private readonly TelemetryWizardPresenter presenter;
        /// <summary>
        /// Pairs of module and enabled flag. ReadTelemetricConfig fills it with all three modules
        /// from the config, then AtLeastOneModule rewrites it so it holds only checked modules,
        /// each flagged true.
        /// </summary>
        private List<Tuple<TelemetryWizardModule, bool>> lstAppli;
        /// <summary>
        /// The processing step to run next. It starts at CheckColCo, SetSummary moves it forward,
        /// and RunProcessingStep finally forces it to End.
        /// </summary>
        private TelemetryWizardStep nextStep;
        /// <summary>
        /// Result of the latest processing step. The RunProcessingStep loop stops when it turns
        /// false, and it picks the thanks page text.
        /// </summary>
        private bool allStepSucess;
        private TelemetryConfigFileDescriptor telconfdesc;
        private readonly WLabel nameControl;
        private readonly WLabel connectedCollaboratorsLabel;
        private readonly WLabel connectedCollaboratorsLabel2;
        private readonly WCheck activateCheckBox;
        private readonly WCheck netLockerCheckBox;
        private readonly WCheck coalaClientCheckBox;
        private readonly WCheck coalaHttpCheckBox;
        private readonly WCheck unknownCheckBox;
        private readonly ResourceManager rm;
        private readonly ErrorProvider errorProvider1;

        private readonly WizardWelcomePage welcomePage;
        private readonly WizardPage collaboratorPage;
        private readonly WizardPage activationPage;
        private readonly WizardPage processingPage;
        private readonly WizardThanksPage thanksPage;
        private readonly WLabel checkColCo;
        private readonly WLabel updateServices;
        private readonly WLabel configFile;
        private readonly WLabel errorMessage;
        private readonly WLabel appInsideAccountExist;
        private IContainer components;

        public TelemetryWizard(ITelemetryManager telMan)
        {
            // The presenter must exist before ReadTelemetricConfig, which reads through it.
            presenter = new TelemetryWizardPresenter(this, telMan);
            InitializeComponent();
            // This must run before the checkboxes are built, because their initial states read
            // telconfdesc.Modules.
            ReadTelemetricConfig();

            // Every UI text below is looked up by key in the resources attached to the
            // TelemetryWizard type.
            rm = new ResourceManager(typeof(TelemetryWizard));
            SetTitle(rm.GetString("Title"));

            errorProvider1 = new ErrorProvider();

            welcomePage = new WizardWelcomePage
            {
                Title = rm.GetString("WelcomeTitle"),
                Description = rm.GetString("WelcomeDescription"),
                Message = rm.GetString("WelcomeMessage"),

                NextPage = collaboratorPage,

                BackVisible = false,
                HelpVisible = false
            };

            collaboratorPage = new WizardPage
            {
                Title = rm.GetString("CollaboratorPageTitle"),
                PreviousPage = welcomePage,
                NextPage = activationPage,
                HelpVisible = false
            };

            // Common width shared by the collaborator page labels.
            const int widthControl = 200;
            var panel = new WGroupContainer
            {
                Dock = DockStyle.Fill,
            };

            nameControl = new WLabel
            {
                Width = widthControl
            };

            connectedCollaboratorsLabel = new WLabel
            {
                Text = rm.GetString("CollaboratorsConnected"),
                Width = widthControl
            };
            panel.Controls.Add(connectedCollaboratorsLabel);

            // The collaborator text is fetched from the presenter here, at build time, and again
            // on each PageLoad so it shows who is connected when the page appears.
            connectedCollaboratorsLabel2 = new WLabel
            {
                Text = StrConnectedCollaborators,
                TextAlign = ContentAlignment.TopLeft,
                Width = widthControl,
                Height = 200,
            };
            panel.Controls.Add(connectedCollaboratorsLabel2);

            collaboratorPage.Controls.Add(panel);
            collaboratorPage.PageLoad += (s, ea) =>
            {
                connectedCollaboratorsLabel2.Text = StrConnectedCollaborators;
            };
            //validation is done in the ValidatePage event
            collaboratorPage.ValidatePage += (s, ea) =>
            {
                // The presenter returns false when any collaborator is connected, and it flags the
                // label with an error, so Cancel keeps the user on this page.
                ea.Cancel = !presenter.ValidatePage(TelemetryWizardPage.CollaboratorPage);
            };
            
            activationPage = new WizardPage
            {
                Title = rm.GetString("ActivationTitle"),
                PreviousPage = collaboratorPage,
                NextPage = processingPage,
                HelpVisible = false
            };

            processingPage = new WizardPage
            {
                Title = rm.GetString("ProcessingActivation"),
                Description = rm.GetString("ProcessingActivation"),

                NextPage = thanksPage,

                NextVisible = false,
                FinishVisible = false,
                HelpVisible = false
            };

            thanksPage = new WizardThanksPage
            {
                Title = rm.GetString("ThanksTitle"),
                Description = rm.GetString("ThanksDescription"),
                ContinueText = rm.GetString("ThanksContinue"),
                BackVisible = false,
                BackEnabled = false,
                NextVisible = false,
                NextEnabled = false,
                FinishVisible = true,
                FinishEnabled = true,
                CancelVisible = false,
                HelpVisible = false
            };

            var panel3 = new WGroupContainer
            {
                Dock = DockStyle.Fill
            };

            // The master switch starts checked when any of the three modules is 1 in the config.
            // For example, NetLocker = 1 with the other two at 0 gives checked.
            activateCheckBox = new WCheck
            {
                Text = rm.GetString("ActivateLabel"),
                Checked = telconfdesc.Modules.CoalaClient == 1 || telconfdesc.Modules.CoalaHttp == 1 ||
                          telconfdesc.Modules.NetLocker == 1
            };
            // Toggling the master sets all four child boxes to its state, and enables or disables
            // the three visible ones the same way. The children are only touched when this runs,
            // after the constructor has created them.
            activateCheckBox.CheckedChanged += (s, ea) =>
            {
                netLockerCheckBox.Checked = activateCheckBox.Checked;
                coalaClientCheckBox.Checked = activateCheckBox.Checked;
                coalaHttpCheckBox.Checked = activateCheckBox.Checked;
                unknownCheckBox.Checked = activateCheckBox.Checked;

                netLockerCheckBox.Enabled = activateCheckBox.Checked;
                coalaClientCheckBox.Enabled = activateCheckBox.Checked;
                coalaHttpCheckBox.Enabled = activateCheckBox.Checked;
            };
            panel3.Controls.Add(activateCheckBox);

            var textLabel = new WLabel
            {
                Text = rm.GetString("AvailableMetricMessage")
            };
            panel3.Controls.Add(textLabel);

            // Each visible child starts enabled only if the master is checked, and it takes its
            // checked state from its own config flag.
            netLockerCheckBox = new WCheck
            {
                Text = rm.GetString(TelemetryWizardModule.NetLocker.ToString()),
                Enabled = activateCheckBox.Checked,
                Checked = (telconfdesc.Modules.NetLocker == 1)
            };
            // The three visible children share one handler that clears the master once none of
            // them is checked.
            netLockerCheckBox.CheckedChanged += CheckBoxesCheckedChanged;

            coalaClientCheckBox = new WCheck()
            {
                Text = rm.GetString(TelemetryWizardModule.CoalaClient.ToString()),
                Enabled = activateCheckBox.Checked,
                Checked = (telconfdesc.Modules.CoalaClient == 1)
            };
            coalaClientCheckBox.CheckedChanged += CheckBoxesCheckedChanged;

            coalaHttpCheckBox = new WCheck
            {
                Text = rm.GetString(TelemetryWizardModule.CoalaHttp.ToString()),
                Enabled = activateCheckBox.Checked,
                Checked = (telconfdesc.Modules.CoalaHttp == 1)
            };
            coalaHttpCheckBox.CheckedChanged += CheckBoxesCheckedChanged;

            // Hidden box whose Height is used to size panel2.
            unknownCheckBox = new WCheck
            {
                Text = rm.GetString("UnknownLabel"),
                Enabled = activateCheckBox.Checked,
                Visible = false,
                Checked = (telconfdesc.Modules.NetLocker == 1)
            };

            // Room for four checkbox rows plus 40 pixels. For example, a checkbox height of 24
            // gives 4 × 24 + 40 = 136.
            var panel2 = new WGroupContainer
            {
                Dock = DockStyle.Fill,
                BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
                Height = 4 * unknownCheckBox.Height + 40
            };

            panel2.Controls.Add(netLockerCheckBox);
            panel2.Controls.Add(coalaClientCheckBox);
            panel2.Controls.Add(coalaHttpCheckBox);
            panel2.Controls.Add(unknownCheckBox);
            panel3.Controls.Add(panel2);

            activationPage.Controls.Add(panel3);

            // Pairs with the SuspendLayout call made in InitializeComponent.
            ResumeLayout(false);

            activationPage.ValidatePage += (s, ea) =>
            {
                // The non-short-circuit & always evaluates AtLeastOneModule, so lstAppli is
                // resynced with the checkboxes even when the master is unchecked. When both sides
                // are true, the list goes to the presenter and the steps run.
                if (activateCheckBox.Checked == true & AtLeastOneModule())
                {
                    presenter.lstApplications = lstAppli;
                    RunProcessingStep();
                }
                else if (CoalaCommonDialog.ChoiceYesNo_(rm.GetString("DeleteTelemetryQuestion"),
                    rm.GetString("DeleteTelemetryQuestionTitle"), true))
                {
                    // The user agreed to remove telemetry: the config is deleted and services
                    // restarted before the same step sequence runs.
                    presenter.DeleteTelemetryConfig();
                    presenter.RestartAllServices();
                    RunProcessingStep();
                }
                else
                {
                    // Declining the question keeps the user on the activation page.
                    ea.Cancel = true;
                }
            };
            
            //All layout is managed in code behind                        
            var panel4 = new WGroupContainer
            {
                Dock = DockStyle.Fill
            };

            // First step of the chain that NextStep walks.
            nextStep = TelemetryWizardStep.CheckColCo;

            checkColCo = new WLabel()
            {
                Text = rm.GetString("checkColCo")
            };

            appInsideAccountExist = new WLabel()
            {
                Text = rm.GetString("appInsideAccountExist")
            };

            updateServices = new WLabel()
            {
                Text = rm.GetString("updateServices")
            };

            configFile = new WLabel()
            {
                Text = rm.GetString("configFile")
            };
            // Red label that ShowError fills with the text of the failing step.
            errorMessage = new WLabel()
            {
                ForeColor = Color.Red
            };

            panel4.Controls.Add(checkColCo);
            panel4.Controls.Add(appInsideAccountExist);
            panel4.Controls.Add(updateServices);
            panel4.Controls.Add(configFile);
            panel4.Controls.Add(errorMessage);

            processingPage.Controls.Add(panel4);
            // allStepSucess still holds its default false at this point, so the problem text is
            // shown until RunProcessingStep sets the final description.
            thanksPage.Description = allStepSucess ? rm.GetString("Thanks_AllInOrder") : rm.GetString("Thanks_Problem");

            //we need to call the BeginInit() method and set the wizard pages, call the EndInit() method to finish the initialization
            BeginInit();

            //Without reinitializing the pages array, the pages inside the designer are still active
            Pages = new WizardPage[] { welcomePage, collaboratorPage, activationPage, processingPage, thanksPage };

            EndInit();
        }

        /// <summary>
        /// Queries the presenter each time it is read. It falls back to the NoColCo resource text
        /// when the result is null or empty.
        /// </summary>
        private string StrConnectedCollaborators
        {
            get
            {
                var collaborators = presenter.GetConnectedCollaborators();

                return string.IsNullOrEmpty(collaborators) ? rm.GetString("NoColCo") : collaborators;
            }
        }

        #region States

        /// <summary>
        /// Must to be call at every step to check if the result of the step is a success
        /// </summary>
        private void CompleteStep()
        {
            // The result overwrites allStepSucess, which the RunProcessingStep loop checks after
            // every call.
            allStepSucess = presenter.ValidateFinalsStep(nextStep);
        }

        /// <summary>
        /// Fixed order: CheckColCo, AppInsightsAccountExist, UpdateServices, ConfigFile, End. Any
        /// value not listed, such as End, is left unchanged.
        /// </summary>
        private void NextStep()
        {
            switch (nextStep)
            {
                case TelemetryWizardStep.CheckColCo:
                    nextStep = TelemetryWizardStep.AppInsightsAccountExist;
                    break;
                case TelemetryWizardStep.AppInsightsAccountExist:
                    nextStep = TelemetryWizardStep.UpdateServices;
                    break;
                case TelemetryWizardStep.UpdateServices:
                    // ConfigFile is skipped when no module remains. For example, after the delete
                    // path with every box unchecked, the list is empty and UpdateServices goes
                    // straight to End.
                    nextStep = lstAppli.Count > 0 ? TelemetryWizardStep.ConfigFile : TelemetryWizardStep.End;
                    break;
                case TelemetryWizardStep.ConfigFile:
                    nextStep = TelemetryWizardStep.End;
                    break;
            }
        }

        public void SetSummary()
        {
            // The label is taken from the current step before CompleteStep and NextStep run, so it
            // belongs to the step that is being executed.
            var labelToSet = GetLabelForStep(nextStep);
            CompleteStep();

            if (labelToSet != null)
            {
                labelToSet.Text = rm.GetString(nextStep.ToString());
                // The image reflects the step that just ran: a checkmark for success, the error
                // image for failure.
                labelToSet.Image = allStepSucess ? SageResources.checkmark : SageResources.error;
                labelToSet.ImageAlign = ContentAlignment.MiddleRight;

                labelToSet.BringToFront();
                labelToSet.Show();
                // Repaints at once so each result shows while the processing loop still holds the
                // thread.
                processingPage.Refresh();
            }

            // The step advances even after a failure; the RunProcessingStep loop then exits
            // because allStepSucess is false.
            NextStep();
        }

        /// <summary>
        /// Maps a step to its processing-page label. End and any other value give null, so
        /// SetSummary changes no label for them.
        /// </summary>
        private WLabel GetLabelForStep(TelemetryWizardStep step)
        {
            switch (step)
            {
                case TelemetryWizardStep.CheckColCo:
                    return checkColCo;
                case TelemetryWizardStep.AppInsightsAccountExist:
                    return appInsideAccountExist;
                case TelemetryWizardStep.UpdateServices:
                    return updateServices;
                case TelemetryWizardStep.ConfigFile:
                    return configFile;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Removes only the first entry for the module. FindIndex returns -1 when the module is
        /// absent, and nothing is removed then.
        /// </summary>
        private void RemoveModuleFromLst(TelemetryWizardModule module)
        {
            if (lstAppli.FindIndex(tuple => tuple.Item1 == module) >= 0)
            {
                lstAppli.RemoveAt(lstAppli.FindIndex(tuple => tuple.Item1 == module));
            }
        }

        /// <summary>
        /// Syncs lstAppli with the three visible boxes and returns whether any module remains. A
        /// checked module ends up as one (module, true) entry, and an unchecked one is removed. For
        /// example, config NetLocker = 0 leaves (NetLocker, false) in the list; checking NetLocker
        /// fails the Contains test, so that entry is replaced by (NetLocker, true).
        /// </summary>
        private bool AtLeastOneModule()
        {
            if (coalaClientCheckBox.Checked)
            {
                // Tuple equality compares item values, so this new instance matches an existing
                // equal entry.
                if (!lstAppli.Contains(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaClient, true)))
                {
                    RemoveModuleFromLst(TelemetryWizardModule.CoalaClient);
                    lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaClient,
                        coalaClientCheckBox.Checked));
                }
            }
            else
            {
                RemoveModuleFromLst(TelemetryWizardModule.CoalaClient);
            }

            if (coalaHttpCheckBox.Checked)
            {
                if (!lstAppli.Contains(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaHttp, true)))
                {
                    RemoveModuleFromLst(TelemetryWizardModule.CoalaHttp);
                    lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaHttp,
                        coalaHttpCheckBox.Checked));
                }
            }
            else
            {
                RemoveModuleFromLst(TelemetryWizardModule.CoalaHttp);
            }

            if (netLockerCheckBox.Checked)
            {
                if (!lstAppli.Contains(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.NetLocker, true)))
                {
                    RemoveModuleFromLst(TelemetryWizardModule.NetLocker);
                    lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.NetLocker,
                        netLockerCheckBox.Checked));
                }
            }
            else
            {
                RemoveModuleFromLst(TelemetryWizardModule.NetLocker);
            }

            // After the sync, the count equals the number of checked modules.
            return lstAppli.Count > 0;
        }

        /// <summary>
        /// Resets success to true, then runs one SetSummary per step until End is reached or a step
        /// fails.
        /// </summary>
        private void RunProcessingStep()
        {
            allStepSucess = true;
            while (nextStep != TelemetryWizardStep.End && allStepSucess)
                SetSummary();

            //At the processing page must not go back

            processingPage.NextVisible = false;
            // After the steps run, the processing page offers only Finish; Back, Next and Cancel
            // are hidden.
            processingPage.BackVisible = false;
            processingPage.FinishEnabled = true;
            processingPage.FinishVisible = true;
            processingPage.CancelVisible = false;
            // The thanks text is chosen from the outcome of the last step that ran.
            thanksPage.Description = allStepSucess ? rm.GetString("Thanks_AllInOrder") : rm.GetString("Thanks_Problem");
            processingPage.Refresh();

            // Forcing End means a later call runs no steps.
            nextStep = TelemetryWizardStep.End;
        }

        #endregion

        #region Gui methods

        /// <summary>
        /// Builds the initial list in the order NetLocker, CoalaClient, CoalaHttp, each flagged
        /// true when its config value is 1.
        /// </summary>
        private void ReadTelemetricConfig()
        {
            telconfdesc = presenter.ReadTelemetricConfig();
            lstAppli = new List<Tuple<TelemetryWizardModule, bool>>();
            lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.NetLocker,
                telconfdesc.Modules.NetLocker == 1));
            lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaClient,
                telconfdesc.Modules.CoalaClient == 1));
            lstAppli.Add(new Tuple<TelemetryWizardModule, bool>(TelemetryWizardModule.CoalaHttp,
                telconfdesc.Modules.CoalaHttp == 1));
        }

        /// <summary>
        /// The still-connected error attaches to the collaborator label through the ErrorProvider.
        /// The other errors replace the text of the red processing label. Values not listed are
        /// ignored.
        /// </summary>
        public void ShowError(TelemetryWizardError error)
        {
            switch (error)
            {
                case TelemetryWizardError.CollaboratorStillConnected:
                    errorProvider1.SetError(connectedCollaboratorsLabel, rm.GetString(error.ToString()));
                    break;
                case TelemetryWizardError.UpdateServiceError:
                    errorMessage.Text = rm.GetString("UpdateServiceError");
                    break;
                case TelemetryWizardError.AppInsightAccountError:
                    errorMessage.Text = rm.GetString("AppInsightAccountError");
                    break;
                case TelemetryWizardError.CollaboratorConnectedError:
                    errorMessage.Text = rm.GetString("CollaboratorConnectedError");
                    break;
                case TelemetryWizardError.GenerateTelemetricConfigError:
                    errorMessage.Text = rm.GetString("GenerateTelemetricConfigError");
                    break;
            }
        }

        /// <summary>
        /// Ask user confirmation before to quit
        /// </summary>
        public bool AskUserToConfirmBeforeQuit()
        {
            // Returns true when the user answers yes; the presenter uses it to allow or block the
            // cancel.
            return CoalaCommonDialog.ChoiceYesNo_(rm.GetString("QuitConfirmation"), "Confirmation", true);
        }

        /// <summary>
        /// Once the last visible child is unchecked, the master is cleared, and its handler then
        /// disables the children.
        /// </summary>
        private void CheckBoxesCheckedChanged(object sender, EventArgs e)
        {
            if (!netLockerCheckBox.Checked && !coalaClientCheckBox.Checked && !coalaHttpCheckBox.Checked)
            {
                activateCheckBox.Checked = false;
            }
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Releases the component container built in InitializeComponent before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the base size and an empty page array; the constructor replaces that array with the
        /// five real pages.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.BeginInit();
            this.SuspendLayout();
            // 
            // TelemetryWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 382);
            this.Name = "TelemetryWizard";
            this.Pages = new WizardPage[0];
            this.Text = "TelemetryWizard";
            this.EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        /// <summary>
        /// Forwards the interface event to the wizard's own BeforeCancel, so the presenter's
        /// handler runs when the wizard is cancelled.
        /// </summary>
        event CancelEventHandler ITelemetryWizardView.BeforeCancel
        {
            add { base.BeforeCancel += value; }
            remove { base.BeforeCancel -= value; }
        }
        #endregion
    }
}
