// Stand-in for Google Play Games' room participant.
namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Participant
	{
		internal Participant(string participantId)
		{
			ParticipantId = participantId;
		}

		public string ParticipantId { get; private set; }
	}
}
