/*
 * Invites the practice's active collaborators to the cloud account and reports each outcome to the
 * users migration progress tracker. Collaborators without an e-mail, and the owner matched by
 * e-mail ignoring case, are left out before counting, so the tracked total covers only those who
 * are invited. Invitations are sent one after another. A failure is logged and counted, and the
 * loop goes on with the next collaborator, so one bad address does not stop the rest. The
 * tracker's state is validated once the loop ends.
 */
namespace CalneLia.SfaConnector.Migration.User
{
	using System;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using CalneLia.BusinessCloud.Common.IoC;
	using CalneLia.BusinessCloud.Organisation;
	using CalneLia.BusinessCloud.Organisation.Request;
	using CalneLia.Core.Log;
	using CalneLia.Core.Services;
	using CalneLia.SfaConnector.Models;

	internal interface ISfaUserMigrator
	{
		/// <summary>Invites the practice's active collaborators, but the owner, to the cloud account; true when all were invited.</summary>
		Task<bool> InviteUsersAsync(SfaInfo sfaInfo, string ownerEmail, CancellationToken cancellationToken);
	}

	internal class SfaUserMigrator : ISfaUserMigrator
	{
		private readonly ILogger<VelnoVel> logger;
		private readonly IContactsService contactsService;
		private readonly IOrganisationClient organisationClient;
		private readonly IMigrationProgressTracker<MigrationData> migrationProgressTracker;

		public SfaUserMigrator(ILogger<VelnoVel> logger, IContactsService contactsService, IOrganisationClient organisationClient, IMigrationProgressTracker<MigrationData> migrationProgressTracker)
		{
			this.logger = logger;
			this.contactsService = contactsService;
			this.organisationClient = organisationClient;
			this.migrationProgressTracker = migrationProgressTracker;
		}

		public async Task<bool> InviteUsersAsync(SfaInfo sfaInfo, string ownerEmail, CancellationToken cancellationToken)
		{
			// Collaborators without an e-mail can't be invited, and the owner already has the account.
			var collaborators = contactsService.GetActiveCollaborators()
				.Where(c => !string.IsNullOrEmpty(c.CollaboratorPerson?.Email)
							&& !string.Equals(c.CollaboratorPerson.Email, ownerEmail, StringComparison.OrdinalIgnoreCase))
				.ToArray();

			// The total is taken after filtering. For example, 12 active collaborators, one of
			// them the owner and one without an e-mail, give 10.
			migrationProgressTracker.StartNewMigration(MigrationData.Users, collaborators.Length);
			var allInvited = true;
			foreach (var collaborator in collaborators)
			{
				try
				{
					// The locale is fixed, and AutoAccept is false, so the invitee still has to
					// accept.
					await organisationClient.InviteUserAsync(new InviteUserRequest
					{
						Email = collaborator.CollaboratorPerson.Email,
						Locale = "fr_FR",
						AutoAccept = false
					}, sfaInfo.AccountId, cancellationToken).ConfigureAwait(false);
					migrationProgressTracker.IncrementProcessed(MigrationData.Users);
				}
				catch (Exception ex)
				{
					allInvited = false;
					// Failures are recorded under the collaborator's code, not the e-mail.
					migrationProgressTracker.IncrementFailed(MigrationData.Users, collaborator.CollaboratorPerson.Code);
					logger.Error($"Error inviting collaborator {collaborator.CollaboratorPerson.Code}", ex);
				}
			}

			migrationProgressTracker.ValidateState(MigrationData.Users);
			// True also when nobody was left to invite.
			return allInvited;
		}
	}
}
