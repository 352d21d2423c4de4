// Stand-in for Google Play Games' room participant.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Participant
	{
		internal Participant(string participantId, string displayName)
		{
			ParticipantId = participantId;
			DisplayName = displayName;
		}

		public string ParticipantId { get; private set; }
		public string DisplayName { get; private set; }
	}
}
