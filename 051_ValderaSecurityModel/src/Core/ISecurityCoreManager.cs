/*
 * Declares the contract for reaching security persistence data: loading an XML security
 * configuration, registering and looking up secured resources, signing in and out, and reading
 * each security entity kind. Most kinds share one query shape: all rows, one row by Guid, and a
 * filtered list built from three strings. Each list query also has a twin overload that takes a
 * leading SbfQueryContext. Users, passports, roles, profiles and access rights have no Create
 * method here; getter and creator objects for exactly those five kinds are passed to
 * LoadXmlSecurityConfiguration instead. Link, audit, setting, group and ACL records come from the
 * Create methods at the end.
 */
namespace Valdera.Security.Model.Core {
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Main;

    /// <summary>
    /// Gère l'accès aux données du composant de Persistance Security
    /// </summary>
    public interface ISecurityCoreManager : UbiManager {

        /// <summary>
        /// Returns nothing, so its whole effect falls on its arguments or on state behind the
        /// implementation. It takes one getter and one creator for each of users, passports, roles,
        /// profiles and access rights. It also takes a core manager of this same interface, so a
        /// caller may pass this instance or a different one. The main manager arrives as a
        /// UbiMainManager, whereas the MainManager property below is typed ISecurityMainManager.
        /// </summary>
        void LoadXmlSecurityConfiguration(UbiBaseWorld world, UbiMainManager mainManager, ISecurityCoreManager coreManager, SecurityUserGetter userGetter, SecurityUserCreator userCreator, SecurityPassportGetter passportGetter, SecurityPassportCreator passportCreator, SecurityRoleGetter roleGetter, SecurityRoleCreator roleCreator, SecurityProfileGetter profileGetter, SecurityProfileCreator profileCreator, SecurityAccessRightGetter accessRightGetter, SecurityAccessRightCreator accessRightCreator);
        /// <summary>
        /// This is the lookup half of a pair: it takes only the instance, while
        /// RegisteredSecuredResource also binds a SecurityAccessRight to it, and both return an
        /// ISecuritySecuredResource. The key is typed object, so an instance of any type can be
        /// passed.
        /// </summary>
        ISecuritySecuredResource GetRegisteredSecuredResource(object instance);
        ISecuritySecuredResource RegisteredSecuredResource(object instance, SecurityAccessRight accessRight);
        /// <summary>
        /// SignOut and both Authentify forms take no session object, so any signed-in state is held
        /// behind the implementation. Authentify reports only a bool, so a caller learns success or
        /// refusal but no reason through this contract. The parameterless form takes no
        /// credentials, and the other takes a login and a password.
        /// </summary>
        void SignOut();
        bool Authentify();
        bool Authentify(string login, string password);

        /// <summary>
        /// Typed as ISecurityMainManager rather than the UbiMainManager that
        /// LoadXmlSecurityConfiguration receives, so code needing the security-specific main
        /// manager goes through this property.
        /// </summary>
        ISecurityMainManager MainManager {get;}

        //Gestion des SecurityUser
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUser> GetAllUsers();
        /// <summary>
        /// The CA1024 suppressions keep each parameterless GetAll as a method rather than a
        /// property. Every method here that returns a UbiList has a twin with a leading
        /// SbfQueryContext, while the single-object getters have none.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUser> GetAllUsers(SbfQueryContext queryContext);
        SecurityUser GetUser(Guid instanceId);
        /// <summary>
        /// The filtered queries take suchThat, distinctOn and sortedBy as plain strings, so nothing
        /// at compile time checks their content. The same three-string shape repeats for each
        /// entity kind below.
        /// </summary>
        UbiList<SecurityUser> GetUsers(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityUser> GetUsers(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// The profile id is a nullable Guid, so null is a legal argument. The method is spelled
        /// GetUsesByProfileId and must be called by that name.
        /// </summary>
        UbiList<SecurityUser> GetUsesByProfileId(Guid? profileId);
        UbiList<SecurityUser> GetUsesByProfileId(SbfQueryContext queryContext, Guid? profileId);
        /// <summary>
        /// Takes the built-in flag as an argument instead of fixing it to true, so one method
        /// serves both flag values.
        /// </summary>
        UbiList<SecurityUser> GetBuiltInUsers(Boolean isBuiltIn);
        UbiList<SecurityUser> GetBuiltInUsers(SbfQueryContext queryContext, Boolean isBuiltIn);

        //Gestion des SecurityProfile
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityProfile> GetAllProfiles();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityProfile> GetAllProfiles(SbfQueryContext queryContext);
        SecurityProfile GetProfile(Guid instanceId);
        UbiList<SecurityProfile> GetProfiles(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityProfile> GetProfiles(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Profiles, roles and access rights can also be fetched by a name string. These forms
        /// return a single object, not a list, and have no SbfQueryContext twin.
        /// </summary>
        SecurityProfile GetProfile(string name);

        //Gestion des SecurityRole
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityRole> GetAllRoles();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityRole> GetAllRoles(SbfQueryContext queryContext);
        SecurityRole GetRole(Guid instanceId);
        UbiList<SecurityRole> GetRoles(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityRole> GetRoles(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        SecurityRole GetRole(string name);

        //Gestion des SecurityAccessRight
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAccessRight> GetAllAccessRights();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAccessRight> GetAllAccessRights(SbfQueryContext queryContext);
        SecurityAccessRight GetAccessRight(Guid instanceId);
        UbiList<SecurityAccessRight> GetAccessRights(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityAccessRight> GetAccessRights(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        SecurityAccessRight GetAccessRight(string name);

        //Gestion des SecurityUserToAccessRightLink
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUserToAccessRightLink> GetAllUserToAccessRightLinks();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUserToAccessRightLink> GetAllUserToAccessRightLinks(SbfQueryContext queryContext);
        /// <summary>
        /// Takes a user id and an access-right id together and returns one link, so this lookup
        /// yields a single link for a given pair. These links have no filtered query, only this key
        /// lookup and the two GetAll forms.
        /// </summary>
        SecurityUserToAccessRightLink GetUserToAccessRightLinkByIdxSecondaryKey(Guid userId, Guid accessRightId);

        //Gestion des SecurityRoleToAccessRightLink
        UbiList<SecurityRoleToAccessRightLink> GetRoleToAccessRightLinkByIdxRole(Guid roleId);
        /// <summary>
        /// Role-to-access-right links are read only by role id, and profile-to-role links below
        /// only by profile id. Neither kind has a GetAll or a single-link getter in this interface.
        /// </summary>
        UbiList<SecurityRoleToAccessRightLink> GetRoleToAccessRightLinkByIdxRole(SbfQueryContext queryContext, Guid roleId);

        //Gestion des SecurityProfileToRoleLink
        UbiList<SecurityProfileToRoleLink> GetProfileToRoleLinkByIdxProfile(Guid profileId);
        UbiList<SecurityProfileToRoleLink> GetProfileToRoleLinkByIdxProfile(SbfQueryContext queryContext, Guid profileId);

        //Gestion des SecurityPassport
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityPassport> GetAllPassports();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityPassport> GetAllPassports(SbfQueryContext queryContext);
        SecurityPassport GetPassport(Guid instanceId);
        UbiList<SecurityPassport> GetPassports(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityPassport> GetPassports(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Passports can be found by email or by login code, each returning one passport. The
        /// Windows account and nullable-id lookups below return lists, so by signature one account
        /// or id can match several passports.
        /// </summary>
        SecurityPassport GetPassportByEmail(string email);
        SecurityPassport GetPassport(string loginCode);
        UbiList<SecurityPassport> GetPassportByWindowsLogin(string windowsAccount);
        UbiList<SecurityPassport> GetPassportByWindowsLogin(SbfQueryContext queryContext, string windowsAccount);
        UbiList<SecurityPassport> GetPassportBySageId(Guid? sageId);
        UbiList<SecurityPassport> GetPassportBySageId(SbfQueryContext queryContext, Guid? sageId);

        //Gestion des SecurityAudit
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAudit> GetAllAudits();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAudit> GetAllAudits(SbfQueryContext queryContext);
        SecurityAudit GetAudit(Guid instanceId);
        UbiList<SecurityAudit> GetAudits(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityAudit> GetAudits(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        /// <summary>
        /// Audits and settings each have a Delete that takes the object and a UbiErrorContainer and
        /// returns a bool, so a caller has both a result and a container to inspect.
        /// </summary>
        bool DeleteAudit(SecurityAudit audit, UbiErrorContainer errorContainer);

        //Gestion des SecuritySetting
        UbiList<SecuritySetting> GetByIdxInstanceIdUser(Guid instancedIdUser);
        /// <summary>
        /// Lists the settings for one user instance id. The method name omits the entity, so only
        /// its SecuritySetting return type ties it to settings.
        /// </summary>
        UbiList<SecuritySetting> GetByIdxInstanceIdUser(SbfQueryContext queryContext, Guid instancedIdUser);
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySetting> GetAllSettings();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySetting> GetAllSettings(SbfQueryContext queryContext);
        SecuritySetting GetSetting(Guid instanceId);
        UbiList<SecuritySetting> GetSettings(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecuritySetting> GetSettings(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
        bool DeleteSetting(SecuritySetting setting, UbiErrorContainer errorContainer);

        //Gestion des SecurityUserToProfileLink
        UbiList<SecurityUserToProfileLink> GetUserToProfileLinkByIdxUser(Guid userInstanceId);
        UbiList<SecurityUserToProfileLink> GetUserToProfileLinkByIdxUser(SbfQueryContext queryContext, Guid userInstanceId);
        /// <summary>
        /// Adds a securable context source id to the user id, so links can be read for one context.
        /// The user-only form above is not narrowed by context.
        /// </summary>
        UbiList<SecurityUserToProfileLink> GetUserToProfileLinkByidxUserAndContext(Guid userInstanceId, Guid securableContextSourceId);
        UbiList<SecurityUserToProfileLink> GetUserToProfileLinkByidxUserAndContext(SbfQueryContext queryContext, Guid userInstanceId, Guid securableContextSourceId);
        /// <summary>
        /// Clears all user-to-profile links at once. It takes no arguments, no error container and
        /// returns nothing, so a caller gets no result to check.
        /// </summary>
        void DeleteAllUserToProfileLinks();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUserToProfileLink> GetAllUserToProfileLinks();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityUserToProfileLink> GetAllUserToProfileLinks(SbfQueryContext queryContext);

        //Gestion des SecurityGroup
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityGroup> GetAllGroups();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityGroup> GetAllGroups(SbfQueryContext queryContext);
        /// <summary>
        /// Groups, ACLs, ACEs, ACL targets, group members, sec entities and securable context
        /// sources each get the same five readers: two GetAll forms, one Guid lookup and two
        /// filtered forms. None of them has a name or key lookup.
        /// </summary>
        SecurityGroup GetGroup(Guid instanceId);
        UbiList<SecurityGroup> GetGroups(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityGroup> GetGroups(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecurityAcl
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAcl> GetAllAcls();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAcl> GetAllAcls(SbfQueryContext queryContext);
        SecurityAcl GetAcl(Guid instanceId);
        UbiList<SecurityAcl> GetAcls(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityAcl> GetAcls(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecurityAce
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAce> GetAllAces();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAce> GetAllAces(SbfQueryContext queryContext);
        SecurityAce GetAce(Guid instanceId);
        UbiList<SecurityAce> GetAces(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityAce> GetAces(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecurityAclTarget
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAclTarget> GetAllAclTargets();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityAclTarget> GetAllAclTargets(SbfQueryContext queryContext);
        SecurityAclTarget GetAclTarget(Guid instanceId);
        UbiList<SecurityAclTarget> GetAclTargets(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityAclTarget> GetAclTargets(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecurityGroupMember
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityGroupMember> GetAllGroupMembers();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecurityGroupMember> GetAllGroupMembers(SbfQueryContext queryContext);
        SecurityGroupMember GetGroupMember(Guid instanceId);
        UbiList<SecurityGroupMember> GetGroupMembers(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecurityGroupMember> GetGroupMembers(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecuritySecEntity
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySecEntity> GetAllSecEntitys();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySecEntity> GetAllSecEntitys(SbfQueryContext queryContext);
        SecuritySecEntity GetSecEntity(Guid instanceId);
        UbiList<SecuritySecEntity> GetSecEntitys(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecuritySecEntity> GetSecEntitys(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);

        //Gestion des SecuritySecurableContextSource
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySecurableContextSource> GetAllSecurableContextSources();
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        UbiList<SecuritySecurableContextSource> GetAllSecurableContextSources(SbfQueryContext queryContext);
        SecuritySecurableContextSource GetSecurableContextSource(Guid instanceId);
        UbiList<SecuritySecurableContextSource> GetSecurableContextSources(string suchThat, string distinctOn, string sortedBy);
        UbiList<SecuritySecurableContextSource> GetSecurableContextSources(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);


        //Méthodes de création de classes persistantes
        SecurityUserToAccessRightLink CreateUserToAccessRightLink();
        /// <summary>
        /// Factory methods for new persistent records. They take no arguments, so no ids or links
        /// are supplied at creation. The user-to-role link can be created here even though this
        /// interface offers no query for it.
        /// </summary>
        SecurityUserToRoleLink CreateUserToRoleLink();
        SecurityRoleToAccessRightLink CreateRoleToAccessRightLink();
        SecurityProfileToRoleLink CreateProfileToRoleLink();
        SecurityAudit CreateAudit();
        SecuritySetting CreateSetting();
        SecurityUserToProfileLink CreateUserToProfileLink();
        /// <summary>
        /// These creators cover the group and ACL records. Sec entities and securable context
        /// sources have readers above but no creator here.
        /// </summary>
        SecurityGroup CreateGroup();
        SecurityAcl CreateAcl();
        SecurityAce CreateAce();
        SecurityAclTarget CreateAclTarget();
        SecurityGroupMember CreateGroupMember();
    }
}
