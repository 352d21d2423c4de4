/*
 * Requests a quick real-time match through Play Games and logs every room event. StartMatchMaking
 * passes this object as the listener, so the plugin calls the On methods as the room is set up,
 * peers join or leave and messages arrive. Each callback only sends a line to the Unity log
 * through ShowMPStatus. The class is not a MonoBehaviour, so a caller creates it with new.
 */
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine;

public class Join_Create_Rooom : RealTimeMultiplayerListener {

    // Minimum number of players (other than the local player) required for this game
    const int MinOpponents = 1;

    // Maximum number of players (other than the local player) required for this game
    const int MaxOpponents = 1;

    // ID of the games variant. This allows supporting multiple game modes within
    // the same game.
    const int GameVariant = 0;

    public void OnRoomConnected(bool success) {
        if (success) {
            ShowMPStatus("We are connected to the room! I would probably start our game now.");
        } else {
            ShowMPStatus("Uh-oh. Encountered some error connecting to the room.");
        }
    }

    public void ShowMPStatus(string message) {
        Debug.Log(message);
    }


    public void StartMatchMaking() {
        // Minimum and maximum are both 1, so every match has exactly two players.
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame(
                MinOpponents, MaxOpponents, GameVariant, this);
    }

    // Called when we are disconnected from the room. We are no longer in a
    // multiplayer session.
    public void OnLeftRoom() {
        ShowMPStatus("Players Left the Room");
    }
    public void OnPeersConnected(string[] participantIds) {
        foreach (string participantId in participantIds) {
            ShowMPStatus("Player " + participantId + " has joined.");

        }
    }

    public void OnRoomSetupProgress(float percent) {
        ShowMPStatus("Room setup progress: " + percent);
    }

    public void OnParticipantLeft(Participant participant) {
        ShowMPStatus("A participant has left.");
    }

    public void OnPeersDisconnected(string[] participantIds) {
        foreach (string participantId in participantIds) {
            ShowMPStatus("Player " + participantId + " has left.");

        }
    }

    /// <summary>
    /// Only the sender is logged; the payload in data is not read.
    /// </summary>
    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data) {
        ShowMPStatus("We have received some gameplay messages from participant ID:" + senderId);
    }
}
