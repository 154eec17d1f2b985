/*
 * Holds one integration record (access and refresh tokens, site, journal, business name, status
 * and last error) as typed properties over the PaieObject property store, each keyed by a property
 * descriptor read from the GacIntegrationModel that the object's factory is. The nested Factory
 * builds instances through NewInstance, passing itself as their model, and attaches a
 * FactoryContext when it is constructed. HasExpired is the only computed value: it combines
 * Status, IssueDate and ExpiresIn against the current UTC clock.
 */
namespace AlteTra.Velnefen.Dossier
{
    using System;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Velnefen.Main;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

/// <summary>
/// <p>
/// The <c>GacIntegrationObject</c> type : BSV metaclass <c>'IGacIntegration'</c> instances implementation.
/// </p>
/// <p>
/// Keep in mind that serializing a TimeSpan under Mono is producing something like 'System.TimeSpan+serialization_data', while this is expected to be 'System.TimeSpan'.
/// </p>
/// <p>
/// No aspect associated with this type.
/// </p>
/// </summary>
    [Serializable()]
    public sealed class GacIntegrationObject : PaieObject, IGacIntegration
    {
        /// <summary>
        /// <p>
        /// GacIntegration constructor.
        /// </p>
        /// </summary>
        private GacIntegrationObject(GacIntegrationModel model, UbiMainManager mainManager) : 
                base(model, mainManager)
        {
            // Runs after the base PaieObject constructor has received the model and manager, so
            // the hook can already reach this.Model; its body is empty between the markers.
            this.ConstructorUserCode();
        }
		
        /// <summary>
        /// The value is passed unchanged to SetStringPropertyValue, and the getter reads it back
        /// through the same AccessTokenProperty descriptor.
        /// </summary>
        public System.String AccessToken
        {
            get
            {
                return base.StringPropertyValue(this.Model.AccessTokenProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.AccessTokenProperty, value);
            }
        }

        public System.String RefreshToken
        {
            get
            {
                return base.StringPropertyValue(this.Model.RefreshTokenProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.RefreshTokenProperty, value);
            }
        }

        /// <summary>
        /// Counted in seconds from IssueDate by HasExpiredImplementation, so 3600 gives a one-hour
        /// validity window.
        /// </summary>
        public System.Int32 ExpiresIn
        {
            get
            {
                return base.IntPropertyValue(this.Model.ExpiresInProperty);
            }
            set
            {
                base.SetIntPropertyValue(this.Model.ExpiresInProperty, value);
            }
        }

        public System.String SiteId
        {
            get
            {
                return base.StringPropertyValue(this.Model.SiteIdProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.SiteIdProperty, value);
            }
        }

        public System.String State
        {
            get
            {
                return base.StringPropertyValue(this.Model.StateProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.StateProperty, value);
            }
        }

        /// <summary>
        /// Read-only; there is no setter, and the result is recomputed on every read from the
        /// current clock.
        /// </summary>
        public System.Boolean HasExpired
        {
            get
            {
                return this.HasExpiredImplementation;
            }
        }

        /// <summary>
        /// May be null; HasExpiredImplementation treats a null issue date as expired instead of
        /// reading it.
        /// </summary>
        public UbiTimestamp IssueDate
        {
            get
            {
                return base.TimestampPropertyValue(this.Model.IssueDateProperty);
            }
            set
            {
                base.SetTimestampPropertyValue(this.Model.IssueDateProperty, value);
            }
        }

        public System.String JournalId
        {
            get
            {
                return base.StringPropertyValue(this.Model.JournalIdProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.JournalIdProperty, value);
            }
        }

        public System.String BusinessName
        {
            get
            {
                return base.StringPropertyValue(this.Model.BusinessNameProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.BusinessNameProperty, value);
            }
        }

        /// <summary>
        /// The stored enum value is cast back to GacIntegrationStatus; e_Inactive makes HasExpired
        /// true whatever the dates say.
        /// </summary>
        public GacIntegrationStatus Status
        {
            get
            {
                return ((GacIntegrationStatus)(base.EnumPropertyValue(this.Model.StatusProperty)));
            }
            set
            {
                base.SetEnumPropertyValue(this.Model.StatusProperty, value);
            }
        }

        public System.String LastError
        {
            get
            {
                return base.StringPropertyValue(this.Model.LastErrorProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.LastErrorProperty, value);
            }
        }

        public System.String JournalName
        {
            get
            {
                return base.StringPropertyValue(this.Model.JournalNameProperty);
            }
            set
            {
                base.SetStringPropertyValue(this.Model.JournalNameProperty, value);
            }
        }

        /// <summary>
        /// The cast succeeds for instances made by Factory.NewInstance, because Factory derives
        /// from GacIntegrationModel and passes itself as the model.
        /// </summary>
        private GacIntegrationModel Model
        {
            get
            {
                return ((GacIntegrationModel)(this.GetFactory()));
            }
        }

        /// <summary>
        /// Resolves because the Factory constructor assigns a new FactoryContext to its Context.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get
            {
                return ((Factory.FactoryContext)(this.GetFactory().Context));
            }
        }

/// <summary>
/// <p>
/// GacIntegration constructor user code.
/// </p>
/// </summary>
        private void ConstructorUserCode()
        {
            // AD_START AD_USERCODE4
            // AD_END_USERCODE
        }

        /// <summary>
        /// Answers whether the token window is over, using IssueDate plus ExpiresIn seconds as the
        /// cutoff.
        /// </summary>
        private System.Boolean HasExpiredImplementation
        {
            get
            {
                // Checked before any date work, so an inactive record or a missing issue date
                // returns true without calling ToDateTime on null.
                if (((this.Status == GacIntegrationStatus.e_Inactive) 
                            || (this.IssueDate == null)))
                {
                    return true;
                }
                DateTime now = DateTime.UtcNow;
                DateTime issueDate = this.IssueDate.ToDateTime();
                // DateTime.ToUniversalTime leaves a Utc value as it is and converts Local or
                // Unspecified values as local time, so the comparison below is between two UTC
                // values.
                issueDate = issueDate.ToUniversalTime();
                // Strictly greater than: issued at 10:00:00 UTC with ExpiresIn 3600, the result is
                // false at exactly 11:00:00 and true at 11:00:01; with ExpiresIn 0 it turns true
                // as soon as the clock passes the issue time.
                return (now > issueDate.AddSeconds(this.ExpiresIn));
            }
        }

/// <summary>
/// <p>
/// The <c>GacIntegrationObject.Factory</c> type : BSV metaclass <c>'IGacIntegration'</c> associated factory.
/// </p>
/// </summary>
        [Serializable()]
        public sealed class Factory : GacIntegrationModel
        {
            /// <summary>
            /// <p>
            /// GacIntegration factory constructor.
            /// </p>
            /// </summary>
            internal Factory(PaieModel model) : 
                    base(model, typeof(GacIntegrationObject), "IGacIntegration")
            {
                // Set here so every instance built by this factory can cast GetFactory().Context
                // to FactoryContext.
                base.Context = new FactoryContext(this);
            }

/// <summary>
/// <p>
/// Returns a new <c>GacIntegration</c> instance built upon this factory.
/// </p>
/// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The object constructor is private, so instances come from this method, and each
                // one's Model is this factory.
                return new GacIntegrationObject(this, mainManager);
            }

/// <summary>
/// <p>
/// The <c>GacIntegrationObject.Factory.FactoryContext</c> type : BSV metaclass <c>'IGacIntegration'</c> associated factory context.
/// </p>
/// <p>
/// No BC2 implementation associated with BSV metaclass <c>'IGacIntegration'</c>.
/// </p>
/// <p>
/// No aspect associated with this type.
/// </p>
/// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(GacIntegrationModel model) : 
                        base(model)
                {
                    // Called once per factory context, after the base context has received the
                    // model; the hook body is empty between its markers.
                    FactoryContextConstructorUserCode();
                }

                public GacIntegrationModel Model
                {
                    get
                    {
                        // The cast holds because the only constructor takes a GacIntegrationModel
                        // and hands it to the base context.
                        return ((GacIntegrationModel)(base.Model));
                    }
                }

/// <summary>
/// <p>
/// GacIntegration factory context constructor user code.
/// </p>
/// </summary>
                private void FactoryContextConstructorUserCode()
                {
                    // AD_START AD_USERCODE1
                    // AD_END_USERCODE
                }
            }
        }
    }
}
