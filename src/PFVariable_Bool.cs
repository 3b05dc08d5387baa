using UnityEngine;
using System.Collections.Generic;
using System;
using PlayFab;
using PlayFab.ClientModels;

/// <summary>
/// Bool stored in PlayFab user data under "Variable_" + name. GetValueSoft reads the local copy;
/// GetValueHard fetches the stored value.
/// </summary>
public class PFVariable_Bool : IPlayFabLoginParticipantUser 
{
	private bool _value;
	private string name = string.Empty;
	
	private PFVariable_Bool()
	{
	}
	
	/// <summary>
	/// Creates a new instance of PFVariable_Bool from name
	/// </summary>
	/// <param name="name"> Name of the variable used as a key on login. Should not contain spaces. </param>
	/// <param name="init"> Initial value before loading the actual value. Defaults to false. </param>
	public static PFVariable_Bool FromName (string name, bool init = false)
	{
		return new PFVariable_Bool()
		{
			name = name,
			_value = init
		};   
	}

	public void SetValue(bool newValue, Action<bool> onSuccess = null)
	{
		// Only one callback is kept. A later SetValue replaces it before an earlier save
		// completes.
		OnSuccess = onSuccess;
		
		// The local copy changes before the request, so GetValueSoft returns the new value even if
		// saving fails.
		_value = newValue;
		Save ();
	}
	
	public bool GetValueSoft()
	{
		return _value;
	}
	
	public void GetValueHard(Action<bool, bool> onResult)
	{
		// Every caller waiting for a load is answered once, by the first load that completes.
		OnResult += onResult;
		Load();
	}
	
	private void Load()
	{
		GetUserDataRequest request = new GetUserDataRequest();
		request.Keys = new List<string>();
		request.Keys.Add("Variable_" + name);
		
		PlayFab.PlayFabClientAPI.GetUserData(request, LoadUserDataReceived, LoadUserDataFailed, null);
	}
	
	private void LoadUserDataReceived(GetUserDataResult result)
	{
		if(result.Data.ContainsKey("Variable_" + name))
		{        
			// The stored text comes from string.Empty + bool, which gives "True" or "False", and
			// Boolean.Parse reads that back.
			_value = Boolean.Parse(result.Data["Variable_" + name].Value);
		}
		
		// A missing key keeps the local copy and still reports success.
		Action<bool, bool> onResult = OnResult;
		OnResult = null;
		if(onResult != null)
		{
			onResult(_value, true);
		}
	}
	
	private void LoadUserDataFailed(PlayFabError error)
	{
		Action<bool, bool> onResult = OnResult;
		OnResult = null;
		if(onResult != null)
		{
			onResult(_value, false);
		}
	}
	
	private void Save()
	{
		UpdateUserDataRequest request = new UpdateUserDataRequest(); 
		request.Data = new Dictionary<string, string>();
		request.Data.Add("Variable_" + name, string.Empty + _value);
		// Public permission lets other players read this value.
		request.Permission = UserDataPermission.Public;
		
		PlayFab.PlayFabClientAPI.UpdateUserData(request, SaveUserDataUpdated, SaveUserDataUpdateFailed, null);
		
	}
	
	private void SaveUserDataUpdated(UpdateUserDataResult result)
	{
		if(OnSuccess != null)
		{
			OnSuccess(true);
		}
	}
	
	private void SaveUserDataUpdateFailed(PlayFabError error)
	{
		if(OnSuccess != null)
		{
			OnSuccess(false);
		}
	}

	private Action<bool> OnSuccess;
	private Action<bool, bool> OnResult;

	#region IPlayFabLoginParticipantUser implementation
	/// <summary>
	/// Called with login data; only updates the local copy, with no callback.
	/// </summary>
	public void UserDataReceived (GetUserDataResult result)
	{
		if(result.Data.ContainsKey("Variable_" + name))
		{        
			_value = Boolean.Parse(result.Data["Variable_" + name].Value);
		}
	}
	#endregion
}
