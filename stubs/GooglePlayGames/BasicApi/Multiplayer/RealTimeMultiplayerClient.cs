// Stand-in for Google Play Games' real-time rooms (a plain stand-in of the game server): a quick game gets one other participant who mirrors the local player.
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class RealTimeMultiplayerClient
	{
		const int RoomSize = 2;

		readonly ILocalUser user;
		readonly List<Participant> participants = new List<Participant>();
		RealTimeMultiplayerListener listener;
		Participant other;

		internal RealTimeMultiplayerClient(ILocalUser user)
		{
			this.user = user;
		}

		// The room fills at once: the local player, then the other, who joins as a peer; it fails when nobody is signed in or a room is still open.
		public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
		{
			if (!user.authenticated || this.listener != null)
			{
				listener.OnRoomConnected(false);
				return;
			}
			this.listener = listener;
			participants.Add(new Participant("p_1"));
			listener.OnRoomSetupProgress(100f * participants.Count / RoomSize);
			other = new Participant("p_2");
			participants.Add(other);
			listener.OnPeersConnected(new[] { other.ParticipantId });
			listener.OnRoomSetupProgress(100f * participants.Count / RoomSize);
			listener.OnRoomConnected(true);
		}

		// What the local player sends to all comes back as the other participant's message.
		public void SendMessageToAll(bool reliable, byte[] data)
		{
			if (listener == null) return;
			listener.OnRealTimeMessageReceived(reliable, other.ParticipantId, (byte[])data.Clone());
		}

		public void LeaveRoom()
		{
			if (listener == null) return;
			RealTimeMultiplayerListener left = listener;
			listener = null;
			other = null;
			participants.Clear();
			left.OnLeftRoom();
		}
	}
}
