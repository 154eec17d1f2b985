/*
 * Abstract base for manager objects built over a PaieTransactableModel. The main manager is
 * fetched from the service container on first access and cached in _mainManager, so MainManager
 * and ProtectedMainManager share that instance. The nested Factory exposes its world object as a
 * PaieModel.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using System;

namespace AlteTra.Velnefen.Main
{
	[Serializable]
	public abstract class PaieManagerObject : UbiManagerObject
	{
		//Constructeur 
		protected PaieManagerObject(PaieTransactableModel model, UbiMainManager mainManager) : base(model, mainManager) 
		{
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Stays null until the first read of MainManager or ProtectedMainManager fills it.
		/// </summary>
		private IPaieMainManager _mainManager;

		//MainManager
		public PaieMainManagerObject MainManagerObject 
		{
			get
			{
				// Throws InvalidCastException if the resolved manager is not a
				// PaieMainManagerObject.
				return (PaieMainManagerObject)MainManager;
			}
		}
		
		public IPaieMainManager MainManager
		{
			get
			{
				if (_mainManager == null)
				{
					_mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieMainManager>(this);
				}
				return _mainManager;
			}
		}
		
		protected override UbiMainManager ProtectedMainManager
		{
			get
			{
				if (_mainManager == null)
				{
					_mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieMainManager>(this);
				}
				return _mainManager;
			}
		}

		private void ConstructorUserCode()
		{
		}

		//Factory
		[Serializable]
		public abstract class Factory : UbiManagerObject.Factory
		{
			//Constructeur
			protected Factory(PaieModel model, Type type, string name): base(model, type, name) 
			{
				ConstructorUserCode();
			}
			
			public PaieModel PaieModel
			{
				get
				{
					// Throws InvalidCastException when WorldObject is not a PaieModel.
					return (PaieModel)WorldObject;	
				}
			}

			private void ConstructorUserCode()
			{
			}
		}
	}
}
