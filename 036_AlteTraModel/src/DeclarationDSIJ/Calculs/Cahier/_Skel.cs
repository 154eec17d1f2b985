using System;
using System.Collections.Generic;
namespace AlteTra.Model.Main.Binding { public class PaieGenericDataSource { protected bool SetValue<T>(ref T c, T v, string n = null) { c = v; return true; } } }
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    public abstract class Class_Activite : Class_Base { public Class_Activite(Class_Base p) : base(p) {} }
    public abstract class Class_ArretDeTravail : Class_Base { public Class_ArretDeTravail(Class_Base p) : base(p) {} }
    public abstract class Class_DestinataireReglement : Class_Base { public Class_DestinataireReglement(Class_Base p) : base(p) {} }
    public abstract class Class_Interlocuteur : Class_Role { public Class_Interlocuteur(Class_Base p) : base(p) {} }
    public abstract class Class_MedecinDuTravail : Class_Role { public Class_MedecinDuTravail(Class_Base p) : base(p) {} }
    public abstract class Class_Revenu : Class_Base { public Class_Revenu(Class_Base p) : base(p) {} }
    public class Class_InterruptiondActivite : Class_Base { public Class_InterruptiondActivite(Class_Base p, string m, decimal? a, decimal? b, decimal? c) : base(p) {} }
    public class AttestationDeSalaire : Package_AttestationDeSalaire { public AttestationDeSalaire() : base(null) {} }
    public class Table {} public class ListeTables : List<Table> {} public class LigneTable {} public class LigneEmploi {}
    public partial class Class_Role {}
}
namespace AlteTra.Model.DeclarationDSIJ.Calculs
{
    public class DSIJPaie {} public static class DSIJPaieHelper {} public class Inscription {} public class Personne {} public class GestionService {} public class Partie_Declare {}
}
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
    internal class DSIJEmployeurHelper {} internal class DSIJEtablissementAttacheHelper {}
}
