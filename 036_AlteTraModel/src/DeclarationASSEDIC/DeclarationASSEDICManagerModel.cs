/*
 * Abstract manager model for the ASSEDIC declaration area. The constructor marks the model as a
 * manager and defines four collection properties, over attestations, attestation primes,
 * attestation salaries and establishments. It then calls a derived class's InitSubFactories, and
 * the four sub-factory properties stay null until that class sets them.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationASSEDIC;

namespace AlteTra.Model.DeclarationASSEDIC
{
  [Serializable]
  public abstract class DeclarationASSEDICManagerModel : PaieTransactableModel
  {
    /// <summary>
    /// Constructor
    /// </summary>
    protected DeclarationASSEDICManagerModel(
        UbiBaseWorld world,
        Type type,
        string name,
        string externalName)
        : base(world, type, name, externalName)
    {
      this.SetIsManager();
      // The index string on each collection names the element type's secondary key. The
      // attestation and establishment indexes use one wildcard, while the prime and salary indexes
      // use two.
      this.ColAttestationASSEDICProperty = new UbiProperty(this, "attestationASSEDICs", UbiCollection.DefaultDomain, "IAttestationASSEDIC.IdxSecondaryKey(*)");
      this.ColAttestationASSEDICPrimeProperty = new UbiProperty(this, "attestationASSEDICPrimes", UbiCollection.DefaultDomain, "IAttestationASSEDICPrime.IdxSecondaryKey(*,*)");
      this.ColAttestationASSEDICSalaireProperty = new UbiProperty(this, "attestationASSEDICSalaires", UbiCollection.DefaultDomain, "IAttestationASSEDICSalaire.IdxSecondaryKey(*,*)");
      this.ColEtablissementAssedicProperty = new UbiProperty(this, "etablissementAssedics", UbiCollection.DefaultDomain, "IEtablissementAssedic.IdxSecondaryKey(*)");
      // This runs the derived override while the base constructor is still executing, before the
      // derived constructor body. The override can use the four properties set above, but not
      // state that the derived body sets later.
      this.InitSubFactories();
    }

    #region Protected Fields

    public readonly UbiProperty ColAttestationASSEDICProperty;

    public readonly UbiProperty ColAttestationASSEDICPrimeProperty;

    public readonly UbiProperty ColAttestationASSEDICSalaireProperty;

    public readonly UbiProperty ColEtablissementAssedicProperty;

    #endregion

    #region Sub Factories

    protected abstract void InitSubFactories();

    /// <summary>
    /// The four sub-factory properties have protected setters, so only this class hierarchy can
    /// fill them.
    /// </summary>
    public AttestationASSEDICModel AttestationASSEDICModel { get; protected set; }

    public AttestationASSEDICPrimeModel AttestationASSEDICPrimeModel { get; protected set; }

    public AttestationASSEDICSalaireModel AttestationASSEDICSalaireModel { get; protected set; }

    public EtablissementAssedicModel EtablissementAssedicModel { get; protected set; }

    #endregion

  }
}
