/*
 * Runs lettering over a set of Compte objects from a dialog. Opening checks the list, clears each
 * account's unbalanced lettering, and shows the dialog on the "Paramètres de lettrage" variable
 * with Comptabilite as its values. The "Lettrer" button walks the "comptesLettrables" collection,
 * selects each account that still has unlettered lines, runs its LETTRER rubric and counts
 * progress in the "nb" value. The "Fermer" button clears the shared lettrageEnCours flag, which
 * stops a running pass between accounts, and closes the window. EditeurLettrageClass is the
 * factory that ThisClass returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Editors;

public sealed class EditeurLettrage : EditeurDeDialogue
{
    private CoalaCollection comptes;
    private int nivMax;
    private Compte compteCourant;
    /// <summary>
    /// Set by OkSetValue_ while its loop runs and cleared by CancelSetValue_; the loop checks it
    /// before and after yielding to the message queue.
    /// </summary>
    private bool lettrageEnCours;
    private int delai;

    public static EditeurLettrageClass editeurLettrageClass = new EditeurLettrageClass();

    public ExerciceComptable Comptabilite { get; set; }

    public override string LabelCancel()
    {
        return "Fermer";
    }


    /// <summary>
    /// An empty list records an error and shows it through _CheckError without opening the window.
    /// Otherwise compteCourant starts as the first account.
    /// </summary>
    public void OuvrirFrom_comptes_date_(
        Editor unEditeur,
        CoalaCollection cptes,
        int uneDate)
    {
        comptes = cptes;
        if (comptes.IsEmpty())
        {
            ErrorHelper.Erreur.NextPutAll_("La liste des comptes à lettrer est vide.");
            EditeurGOO.editeurGOOClass._CheckError();
            return;
        }

        foreach (Compte c in comptes)
        {
            c.RetirerLettrageDesequilibre();
        }

        compteCourant = (Compte)comptes.First();
        // Comptabilite must be set before this call, because InitValeurs2 passes it as the dialog
        // values.
        OuvrirFrom_variables_valeurs_date_horloge_(
            (EditeurGOO)unEditeur,
            _Tiroir(),
            InitValeurs2(),
            uneDate,
            null);
    }


    public override Point TopViewSize()
    {
        return new Point(800, 670);
    }


    /// <summary>
    /// Stops a lettering loop at its next check, clears LettrageAChange on each account in comptes,
    /// sets resultat to false and destroys the window. The aValue argument is not used.
    /// </summary>
    public override void CancelSetValue_(bool aValue)
    {
        lettrageEnCours = false;
        foreach (Compte c in comptes)
        {
            if (c.LettrageAChange)
            {
                c.LettrageAChange = false;
            }
        }

        resultat = false;
        Window.Destroy();
    }


    public override string LabelOK()
    {
        return "Lettrer";
    }


    public override void OkSetValue_(bool aValue)
    {
        TableauGOO tableau = null;
        Cursor.Current = Cursors.WaitCursor;
        // The first TableauGOO among the view's controls is the table that is scrolled and whose
        // rows are selected.
        foreach (Control control2 in vueElrivel.Widget.Controls)
        {
            tableau = control2 as TableauGOO;
            if (tableau != null)
            {
                break;
            }
        }

        // The list is reread from Comptabilite.Valeurs and "nb" is reset to 0, so the counter
        // covers this pass only.
        comptes = (CoalaCollection)Comptabilite.Valeurs.At_("comptesLettrables");
        Comptabilite.Valeurs.AtPut("nb", 0);
        Window.Capture = true;
        int index = 1;
        int nbLettree = 0;
        lettrageEnCours = true;
        // The collection is indexed from 1; with three accounts, index takes 1, 2 and 3. The loop
        // ends early once lettrageEnCours turns false.
        while (lettrageEnCours && (index <= comptes.Count))
        {
            compteCourant = (Compte)comptes.At_(index);
            // Recomputes the "nbLignesNonLettrees" rubric for today before reading it, so accounts
            // with no unlettered lines are skipped.
            compteCourant.ExecuterRubriqueDeNom_au_("nbLignesNonLettrees", CoalaDateTime.Aujourdhui());
            if (0 < compteCourant.GetValueLongFor_date_("nbLignesNonLettrees", -1))
            {
                nbLettree += 1;
                // DoEvents lets a click on "Fermer" run CancelSetValue_ mid-loop. The flag is
                // tested again right after, so a cancel takes effect before this account is
                // touched.
                Application.DoEvents();
                if (lettrageEnCours)
                {
                    tableau.ScrollSiBesoin_(compteCourant);
                    tableau.SelectionnerLigne(compteCourant);
                    if (compteCourant.EstLettrable())
                    {
                        compteCourant.ExecuterRubriqueDeNom_au_("LETTRER", CoalaDateTime.Aujourdhui());
                    }

                    // Increments "nb" and repaints the "sigma" widget, so the shown count follows
                    // each account as it is processed.
                    Comptabilite.Valeurs.AtPut("nb", (int)Comptabilite.Valeurs.At_("nb") + 1);
                    GuiHelper.WidgetNamed(tableau, "sigma").Invalidate();
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }

            index++;
        }

        // Mouse capture is released only when a window is still attached.
        if (Window != null)
        {
            Window.Capture = false;
        }

        lettrageEnCours = false;
        Cursor.Current = Cursors.Default;
    }


    public object InitValeurs2()
    {
        return Comptabilite;
    }


    /// <summary>
    /// Acts only when the values are a dictionary rather than an ObjetGOO. It picks up "nivMax" (0
    /// when absent) and "delai". The variable is accepted in every case.
    /// </summary>
    public override bool ElrivelValidation_(Tiroir uneVariable)
    {
        if (!(valeurs is ObjetGOO))
        {
            CoalaDictionary dicValeurs = (CoalaDictionary)valeurs;
            if (uneVariable.Nom == "nivMax")
            {
                var oldNivMax = nivMax;
                nivMax = (int)dicValeurs.At_ifAbsent_(
                    uneVariable.Nom, 0);
                if (oldNivMax != nivMax)
                {
                    InitValeurs2();
                }
            }

            if (uneVariable.Nom == "delai")
            {
                delai = (int)dicValeurs.At_("delai");
            }
        }

        return true;
    }


    public Tiroir _Tiroir()
    {
        return SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(
            "ExerciceComptable").ChercherVariableDeNom_("Paramètres de lettrage");
    }


    /// <summary>
    /// Defaults nivMax to 5 and delai to 2; ElrivelValidation_ replaces them when the dialog
    /// reports those variables.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        nivMax = 5;
        delai = 2;
    }


    public override WButton CreateCancelButtonView()
    {
        WButton widget = new WButton {Text = LabelCancel()};
        ((Control) widget).Click += (object a, EventArgs b) =>
                {
                    CancelSetValue_(false);
                };
        return widget;
    }


    /// <summary>
    /// The OK button is given the DefaultButton type, and its click runs the whole lettering pass.
    /// </summary>
    public override WButton CreateOkButtonView()
    {
        WButton widget = new WButton();
        ((ButtonEx) widget).ButtonType = ButtonType.DefaultButton;
        ((Control) widget).Text = LabelOK();
        ((Control) widget).Click += (object a, EventArgs b) =>
        {
            OkSetValue_(false);
        };
        return widget;
    }


    public override CoalaClass ThisClass
    {
        get
        {
            return editeurLettrageClass;
        }
    }
}

public sealed class EditeurLettrageClass : EditeurDeDialogueClass
{
    public override object NewInstance()
    {
        return new EditeurLettrage();
    }
}
