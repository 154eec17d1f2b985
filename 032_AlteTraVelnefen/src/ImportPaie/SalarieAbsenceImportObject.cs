using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie
{
	/// <summary>
	/// Objet metier de la classe "SalarieAbsenceImport"
	/// </summary>
	[Serializable]
	public sealed class SalarieAbsenceImportObject :
		DonneeImportObject,
		ISalarieAbsenceImport
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="model">model</param>
		/// <param name="mainMng">The main manager.</param>
		private SalarieAbsenceImportObject ( SalarieAbsenceImportModel model , UbiMainManager mainMng ) : base (model , mainMng) 
		{
			_constructorUserCode();
		}
		/// <summary>
		/// Accesseur sur le code du salarie.
		/// </summary>
		public string CodeSalarie
		{
			get
			{
				return StringPropertyValue ( _getModel ().CodeSalarieProperty) ;
			}
			set
			{
				SetStringPropertyValue ( _getModel ().CodeSalarieProperty , value );
			}
		}
		/// <summary>
		/// Accesseur sur la date de début d'absence DADSU
		/// </summary>
		public UbiDate DateDebut
		{
			get
			{
				return DatePropertyValue ( _getModel ().DateDebutProperty );
			}
			set
			{
				SetDatePropertyValue ( _getModel ().DateDebutProperty , value );
			}
		}
		/// <summary>
		/// Accesseur sur la date de fin d'absence DADSU
		/// </summary>
		public UbiDate DateFin
		{
			get
			{
				return DatePropertyValue ( _getModel ().DateFinProperty );
			}
			set
			{
				SetDatePropertyValue ( _getModel ().DateFinProperty , value );
			}
		}
		/// <summary>
		/// Accesseur sur le motif d'absence DADSU
		/// </summary>
		public string MotifDADSU
		{
			get
			{
				return StringPropertyValue ( _getModel ().MotifDADSUProperty ); 
			}
			set
			{
				SetStringPropertyValue ( _getModel ().MotifDADSUProperty , value ); 
			}
		}

		/// <summary>
		/// Duration of the absence, read together with Unite, which gives the unit it is counted
		/// in.
		/// </summary>
		public decimal Duree
		{
			get
			{
				return DecimalPropertyValue ( _getModel ().DureeProperty );
			}
			set
			{
				SetDecimalPropertyValue ( _getModel ().DureeProperty , value );
			}
		}

		public DureeEnum Unite
		{
			get
			{
				return (DureeEnum) EnumPropertyValue ( _getModel ().UniteProperty );
			}
			set
			{
				SetEnumPropertyValue ( _getModel ().UniteProperty , value );
			}
		}

		#region Zone Update

		private SalarieAbsenceImportModel _getModel ()
		{
			return (SalarieAbsenceImportModel) GetFactory ();
		}

		private Factory.FactoryContext _getFactoryContext ()
		{
			return (Factory.FactoryContext) GetFactory ().Context;
		}

		#endregion // Zone Update

		private void _constructorUserCode()
		{
		}

		/// <summary>
		/// Verifie si les clésprimaires sont initialisée
		/// </summary>
		/// <returns></returns>
		protected override bool VerifiePrimaryKey()
		{
			// Both dates are required because TrouvePaieObject looks the absence up by employee,
			// end date and start date, and CreatePaieObject copies them onto the new record.
			return (DateDebut != null && DateFin != null);
		}

		/// <summary>
		/// Creation de l'absence DADSU du salarie
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			// The parent is expected to be an employee; unlike TrouvePaieObject, a null result
			// here is not checked and the next line would throw.
			AlteTra.Model.Salaries.ISalarie salarie = parent as AlteTra.Model.Salaries.ISalarie;
			AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
			// An employee without a DADSU record gets one created here, so the absence always has
			// an owner whose InstanceId it can reference.
			if (salarieDADSU == null)
			{
				salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
				salarieDADSU.IdSalarie = salarie.InstanceId;
			}

			// Only the keys are set at creation; the motif is copied later by RemplitPaieObject.
			AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU absenceDADSU = MainManager.DeclarationDADSUManager.CreateSalarieAbsenceDADSU();
			absenceDADSU.IdSalarieDADSU = salarieDADSU.InstanceId;
			absenceDADSU.DateDebut = this.DateDebut;
			absenceDADSU.DateFin = this.DateFin;
			
			return absenceDADSU;
		}

		/// <summary>
		/// Trouve l'absence DADSU si elle existe
		/// </summary>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			// A parent that is not an employee, or an employee with no DADSU record yet, yields
			// null so that the caller goes on to create the absence.
			AlteTra.Model.Salaries.ISalarie salarie = parent as AlteTra.Model.Salaries.ISalarie;
			if (salarie != null)
			{
				AlteTra.Model.DeclarationDADSU.ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
				if (salarieDADSU != null)
				{
					// The end date is passed before the start date; keep that argument order if
					// this lookup call is changed.
					return MainManager.DeclarationDADSUManager.GetSalarieAbsenceDADSUBySK(salarieDADSU.InstanceId, DateFin, DateDebut);
				}
			}

			return null;

		}

		protected override void RemplitPaieObject()
		{
			// Transactable is assumed to be the DADSU absence found or created above; any other
			// type makes this cast throw.
			AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU absence = (AlteTra.Model.DeclarationDADSU.ISalarieAbsenceDADSU)Transactable;
			absence.Motif = MotifDADSU;
		}


		#region Factory
		/// <summary>
		/// Factory pour la classe "SalarieAbsenceImportObject".<br></br>
		/// <br></br>Cette factory accepte ou non les heritages de la classe "SalarieAbsenceImportObject"
		/// en fonction du parametrage de la construction.
		/// </summary>
		[Serializable]
			public sealed class Factory : SalarieAbsenceImportModel
		{
			#region factory construction

			/// <summary>
			/// Contructeur utilise par la construction.
			/// </summary>
			/// <param name="model">model</param>
			internal Factory (  PaieModel model ) : base ( model , typeof ( SalarieAbsenceImportObject ) , "ISalarieAbsenceImport" ) 
			{
				// The context is built after the base constructor, so it receives a fully
				// initialised factory.
				Context = new FactoryContext ( this );
			}
			
			#endregion // factory construction

			#region factory methods

			/// <summary>
			/// Methode de creation d'un nouvel objet,
			/// utilisee par le manager.
			/// </summary>
			/// <returns>
			/// Retourne le nouvel objet cree.
			/// </returns>
			public override UbiBaseObject NewInstance ( UbiMainManager mainMng )
			{
				return new SalarieAbsenceImportObject ( this , mainMng );
			}
			
			#endregion factory methods

			#region factory context
		
			/// <summary>
			/// Factory context pour la factory de classe "SalarieAbsenceImportObject".
			/// </summary>
			public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext
			{
				private void 
					_factoryContextConstructorUserCode()
				{
				}

				#region factory application context accessors

				/// <summary>
				/// Accesseur sur la propriété "Model" de la factory de la classe "SalarieAbsenceImport"
				/// </summary>
				public new SalarieAbsenceImportModel Model
				{
					get
					{
						return (SalarieAbsenceImportModel)base.Model;
					}
				}
				
				
				#endregion factory application context accessors
				internal FactoryContext ( SalarieAbsenceImportModel model ) : base ( model )
				{
					this._factoryContextConstructorUserCode () ;
				}
			}
			#endregion factory context
			
		}
		#endregion factory
	}
}
