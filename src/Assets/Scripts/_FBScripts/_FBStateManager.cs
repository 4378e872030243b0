/*
 * Wraps the Facebook Unity SDK in a component that survives scene loads: it initializes the SDK,
 * logs in with read permissions, then fetches the name, friends and profile picture through Graph
 * API calls. Results go into static fields, so other scripts can read them without a reference.
 * Every fetch is asynchronous: a Set method sends the request and the matching Get callback fills
 * the fields later. Sharing and inviting open SDK dialogs, and the feed outcome is kept in status.
 */
using UnityEngine;
using Facebook.Unity;
using Facebook.MiniJSON;
using System.Collections.Generic;


public class _FBStateManager : MonoBehaviour {

		/// <summary>
		/// Set to "ok" on a successful login and to a failure message otherwise; it stays null
		/// until the login callback runs.
		/// </summary>
		public static string loginState = null;
		public static string id = null;
		public static string firstName = null;
		public static string lastName = null;
		public static Sprite myPic = null;
		public static Dictionary<string,string> fbFriendsList = null;
		public static bool status = false;

		public string DirectRequestTitle = string.Empty;

		public string DirectRequestMessage = "Herp";

		private string DirectRequestTo = string.Empty;

		public static _FBStateManager instance = null;
		
	
		
		#region Initalize and Login Scripts
		/// <summary>
		/// Must run before the other methods, since it sets instance and starts the SDK; if the SDK
		/// is already initialized it only sends an activation event and does not log in again.
		/// </summary>
		public void InitalizeFb() 
		{
				instance = this;
				// Keeps the object alive across scene loads so the SDK callbacks still have a live
				// target when responses arrive.
				DontDestroyOnLoad(this.gameObject);
            if (!FB.IsInitialized)
            {
                   // Initialize the Facebook SDK
                   FB.Init(InitCallback, OnHideUnity);
            }

            else
            {
                    // Already initialized, signal an app activation App Event
                    FB.ActivateApp();
            }
        }

	    private void InitCallback ()
		{
			// Login starts only after a successful Init, so this path never calls FBlogin on an
			// uninitialized SDK.
			if (FB.IsInitialized) {
						FBlogin();
						// Continue with Facebook SDK
						Debug.Log ("Facebook Initialized.");

				} else {
						Debug.Log ("Failed to Initialize the Facebook SDK");
				}
		}

		private void OnHideUnity (bool isGameShown)
		{

		}

		public void FBlogin() // is called when you have to login 
		{
				var perms = new List<string>(){"public_profile", "email", "user_friends"};
				FB.LogInWithReadPermissions(perms, AuthLogin);
		}

	    void AuthLogin (ILoginResult result) 
		{
				// Checks FB.IsLoggedIn rather than result, so the outcome reflects the SDK's
				// current session.
				if (FB.IsLoggedIn) 
				{
					loginState = "ok";
						var aToken = AccessToken.CurrentAccessToken;
						Debug.Log (aToken.UserId);
						foreach(string perm in aToken.Permissions) 
						{
								Debug.Log(perm);

								// These requests run independently, and their callbacks may finish
								// in any order.
								FB.API ("me?fields=first_name,last_name", HttpMethod.GET, GetAbout);
								FB.API("me/friends", HttpMethod.GET, GetFriends);
								FB.API("me/picture?width=128&height=128", HttpMethod.GET, GetProfilePic);
						}
				} 
				else 
				{
					loginState = "Login Failed..";
				}
		}
		#endregion

		#region Get About//for learning purpose

		public void SetAbout()
		{
				FB.API ("me?fields=first_name,last_name", HttpMethod.GET, GetAbout);
		}

		void GetAbout(IGraphResult result)
   		{
          // On error the same request is sent again and the fields keep their old values; each
          // failure repeats the request.
          if (result.Error != null)
          {
                FB.API ("me?fields=first_name,last_name", HttpMethod.GET, GetAbout);
                return;
          }
   			 // The casts assume the response JSON has string values under "id", "first_name" and
   			 // "last_name".
   			 var dict = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
			id = (string) dict["id"];
			firstName = (string)dict["first_name"];
			lastName = (string)dict["last_name"];
			Debug.Log(id+firstName+lastName);
    	}
		#endregion



	    #region Get My Friends List
	    public void SetFriends()
	    {
	    		FB.API("me/friends", HttpMethod.GET, GetFriends);
		}

		void GetFriends(IGraphResult result)
		{		
			 if (result.Error != null)
          {
                FB.API ("me/friends", HttpMethod.GET, GetFriends);
                return;
          }
	        var dict = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

		    object dictValue;
		    List<object> playerss = new List<object>();
		    // A friends entry is read only when the response has a top-level "friends" object
		    // holding a "data" list.
		    if (dict.TryGetValue("friends", out dictValue))
		    {

		         playerss = (List<object>)(((Dictionary<string, object>)dictValue)["data"]) ;
		 	     
		 	     if(playerss.Count > 0)
		 	   	 {
					    
		 	   	 		// Only the first entry is stored, under the fixed keys "id" and "name", so
		 	   	 		// at most one friend ends up in fbFriendsList.
		 	   	 		var player = (Dictionary<string, object>)playerss[0]; 
			 	        fbFriendsList["id"] = ((string)player["id"]); 
				        fbFriendsList["name"] = ((string)player["name"]);
		 	   	 }
		    }
	        
	    }
	    #endregion
	    
		#region Download Pic
		//set profile picture of logged in user


		public void SetProfilePic()
		{
				FB.API("me/picture?width=128&height=128", HttpMethod.GET, GetProfilePic);
		}
		void GetProfilePic(IGraphResult result)
		{
				if (result.Error != null)
				{
				        FB.API ("me/picture?width=128&height=128", HttpMethod.GET, GetProfilePic);
				        return;
				}
				// Cuts a 128 by 128 rectangle from the returned texture, matching the size
				// requested, with the pivot at the bottom-left corner (0,0).
				myPic = Sprite.Create(result.Texture,new Rect(0,0,128,128),new Vector2());
		}
		#endregion

		#region Share With Friends
		public void ShareWithFriends()
		{
				// Every argument except the two text strings and the callback is empty or null.
				FB.FeedShare(
				string.Empty, 
				null,
				"Check out this game", 
				"I'm playing this awesome game", 
				string.Empty,
				null,
				string.Empty,
				FeedCallBack);
		}

		/// <summary>
		/// Each share result overwrites status, so it describes only the latest feed dialog.
		/// </summary>
		private void FeedCallBack(IShareResult result)
		{
		        /* handle the result */
		        if (result.Error == null)
		         {
		               status = true;//feed dialog posting successful
		         }
		       else
		         {
		                status = false;//failed to post feed dialog
		         }
		}

		#endregion

		#region Invite Friends
		public void InviteFriends()
		{
			FacebookDelegate<IAppRequestResult> callback = AppRequestCallBack;
		    // Only the message and the callback carry values; the other arguments are null or
		    // empty.
		    FB.AppRequest(
		                    "I'm playing this awesome game..", 
		                     null, 
		                     null, 
		                     null,
		                     null, 
		                     string.Empty, 
		                     string.Empty,
		                     callback);
		}

		private void AppRequestCallBack (IAppRequestResult result) 
		{
				Debug.Log(result);
    	}



		#endregion

}
