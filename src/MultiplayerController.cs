using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

/// <summary>
/// The one room listener. It starts the quick, invitation and inbox matches, and fills its fields
/// from the opponent's messages in the order Matchmaker sends its own: the name, the avatar URL and
/// the country code, then the 16-byte state again and again. Matchmaker polls and resets the fields.
/// </summary>
public class MultiplayerController : RealTimeMultiplayerListener
{
	private static MultiplayerController sInstance;

	public static MultiplayerController Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new MultiplayerController();
			}
			return sInstance;
		}
	}

	private const int MinOpponents = 1;
	private const int MaxOpponents = 1;
	private const int GameVariant = 0;

	public bool DoneBool;
	public string StatusString = string.Empty;
	public bool ConnectedBool;
	public bool IDisconnectedBool;
	public bool InvitationMatchBool;
	public string ContryCode = string.Empty;
	public int RecieveCounter;
	public int GetCurrentScore;
	public int Player2Level;
	public string Player2Name = string.Empty;
	public int MultiplierCounter;
	public int ExtraMultiplier;
	public int Multiplier;
	public int TotalHits;
	public int TotalShoots;
	public int Target123;
	public string Avatar_URL2 = string.Empty;
	public int CharacterInt;
	public int ClothInt;
	public int GlassesInt;
	public int HairInt;
	public int HairColor;
	public int BallInt;
	public int TattooInt;
	// -10 until the opponent's first state arrives.
	public int SkinsInt = -10;
	public int RematchInt;

	public void StartMatchMaking()
	{
		InvitationMatchBool = false;
		PlayGamesPlatform.Instance.RealTime.CreateQuickGame(MinOpponents, MaxOpponents, GameVariant, this);
	}

	public void StartInvitationMatch()
	{
		InvitationMatchBool = true;
		PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen(MinOpponents, MaxOpponents, GameVariant, this);
	}

	public void ShowInbox()
	{
		InvitationMatchBool = true;
		PlayGamesPlatform.Instance.RealTime.AcceptFromInbox(this);
	}

	/// <summary>
	/// Joins the invitation's room when it is to be accepted; no invitation does nothing.
	/// </summary>
	public void OnInvitationReceived(Invitation invitation, bool shouldAutoAccept)
	{
		if (invitation != null && shouldAutoAccept)
		{
			InvitationMatchBool = true;
			PlayGamesPlatform.Instance.RealTime.AcceptInvitation(invitation.InvitationId, this);
		}
	}

	public void OnRoomSetupProgress(float percent)
	{
		StatusString = "Connecting " + percent + "%";
		Matchmaker matchmaker = Object.FindObjectOfType<Matchmaker>();
		if (matchmaker)
		{
			matchmaker.OnRoomSetupProgress(percent);
		}
	}

	/// <summary>
	/// A friend's room also starts the friend match screens.
	/// </summary>
	public void OnRoomConnected(bool success)
	{
		ConnectedBool = success;
		StatusString = success ? "Connected" : "Connection failed";
		Matchmaker matchmaker = Object.FindObjectOfType<Matchmaker>();
		if (InvitationMatchBool && matchmaker)
		{
			matchmaker.OnRoomConnected(success);
		}
	}

	public void OnLeftRoom()
	{
		ConnectedBool = false;
		IDisconnectedBool = true;
		DoneBool = true;
	}

	public void OnParticipantLeft(Participant participant)
	{
		ConnectedBool = false;
	}

	public void OnPeersConnected(string[] participantIds)
	{
	}

	public void OnPeersDisconnected(string[] participantIds)
	{
		ConnectedBool = false;
	}

	/// <summary>
	/// Until a state has arrived (SkinsInt is -10), the first three messages are the name, the avatar
	/// URL and the country code. After a rematch reset the state keeps coming with no names first.
	/// </summary>
	public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
	{
		if (SkinsInt == -10 && RecieveCounter < 3)
		{
			string text = Encoding.UTF8.GetString(data);
			if (RecieveCounter == 0)
			{
				Player2Name = text;
			}
			if (RecieveCounter == 1)
			{
				Avatar_URL2 = text;
			}
			if (RecieveCounter == 2)
			{
				ContryCode = text;
			}
			RecieveCounter++;
			return;
		}
		if (data.Length != 16)
		{
			return;
		}
		CharacterInt = data[0];
		ClothInt = data[1];
		GlassesInt = data[2];
		HairInt = data[3];
		HairColor = data[4];
		BallInt = data[5];
		TattooInt = data[6];
		SkinsInt = data[7];
		Target123 = data[8];
		TotalShoots = data[9];
		TotalHits = data[10];
		Multiplier = data[11];
		MultiplierCounter = data[12];
		Player2Level = data[13];
		RematchInt = data[14];
		ExtraMultiplier = data[15];
		GetCurrentScore = Target123;
		RecieveCounter = 4;
	}
}
