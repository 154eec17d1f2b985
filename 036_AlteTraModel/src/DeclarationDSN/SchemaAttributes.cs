using System;

namespace Valdera.Schema
{
    /// <summary>
    /// Table d'une entité et son libellé.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public string UserDisplayable { get; set; }

        /// <summary>
        /// La table est saisie directement par l'utilisateur.
        /// </summary>
        public bool EntryTable { get; set; }
    }

    /// <summary>
    /// Colonne d'une propriété : nom SQL, clés, libellé et règle d'accès.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ColumnAttribute : Attribute
    {
        /// <summary>
        /// La colonne porte l'identifiant de l'objet source d'une association.
        /// </summary>
        public bool IsSource { get; set; }

        /// <summary>
        /// La colonne porte l'identifiant de l'objet cible (clé étrangère).
        /// </summary>
        public bool IsTarget { get; set; }

        public bool IsMultilingual { get; set; }

        public bool IsNullable { get; set; }

        public string SqlName { get; set; }

        public string Name { get; set; }

        public string UserDisplayable { get; set; }

        public int StringLength { get; set; }

        public string AccessRule { get; set; }
    }

    /// <summary>
    /// Libellé affiché d'un membre, ou membre caché à l'utilisateur.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class UserDisplayableAttribute : Attribute
    {
        public UserDisplayableAttribute(bool displayable)
        {
            this.Displayable = displayable;
        }

        public UserDisplayableAttribute(string label)
        {
            this.Displayable = true;
            this.Label = label;
        }

        public bool Displayable { get; }

        public string Label { get; }
    }

    /// <summary>
    /// Liste de choix (clé de ressource) d'une propriété.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PicklistAttribute : Attribute
    {
        public PicklistAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Propriété qui donne les options de la liste de choix.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PicklistOptionsAttribute : Attribute
    {
        public PicklistOptionsAttribute(string options)
        {
            this.Options = options;
        }

        public string Options { get; }
    }

    /// <summary>
    /// Liste de choix bâtie sur une énumération.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PicklistEnumAttribute : Attribute
    {
        public PicklistEnumAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Membre que la paie n'utilise pas.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class MethodNotUsedInPaieAttribute : Attribute
    {
    }

    /// <summary>
    /// Méthode à appeler dans une transaction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MustBeCalledInTransactionAttribute : Attribute
    {
    }

    /// <summary>
    /// La valeur collée n'écrase pas la valeur de la propriété.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DontUpdatePropertyValueDuringPasteAttribute : Attribute
    {
    }

    /// <summary>
    /// Clé de ressource du libellé d'une entité.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class LabelAttribute : Attribute
    {
        public LabelAttribute(string resourceKey)
        {
            this.ResourceKey = resourceKey;
        }

        public string ResourceKey { get; }
    }

    /// <summary>
    /// Nom sous lequel l'entité ou la propriété est exportée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Property, Inherited = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Tri d'une liste liée : colonne d'ordre et tri de la liste affichée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyIndexAttribute : Attribute
    {
        public string OrderColumnName { get; set; }

        public string[] BindingListSort { get; set; }
    }

    /// <summary>
    /// Contexte d'entité (clé) de l'interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class EntityContextAttribute : Attribute
    {
        public EntityContextAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Visibilité d'un membre selon une condition.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class MemberVisibilityAttribute : Attribute
    {
        public MemberVisibilityAttribute(string member, string condition)
        {
            this.Member = member;
            this.Condition = condition;
        }

        public string Member { get; }

        public string Condition { get; }

        public bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// Gestionnaire de scripts de l'entité.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class ScriptManagerAttribute : Attribute
    {
        public ScriptManagerAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Méthode de validation de l'année de l'entité.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class OnYearValidationAttribute : Attribute
    {
        public OnYearValidationAttribute(string methodName)
        {
            this.MethodName = methodName;
        }

        public string MethodName { get; }
    }

    /// <summary>
    /// Rang de saisie de la propriété.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EntryOrderAttribute : Attribute
    {
        public EntryOrderAttribute(int order)
        {
            this.Order = order;
        }

        public int Order { get; }
    }
}
