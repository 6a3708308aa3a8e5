// Stand-in for the PlayFab game server and its sign-in, which can't be had here: accounts are kept in
// this process, and a cloud script function answers FinalObj = the text of <PLAYFAB_ROOT>/<FunctionName>.json
// (PLAYFAB_ROOT defaults to stubs/playfab). Callbacks come at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using PlayFab.ClientModels;
using PlayFab.Json;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        public static string TitleId = string.Empty;
    }

    public class PlayFabError
    {
        public string ErrorMessage;
    }

    public static class PlayFabClientAPI
    {
        public static string root = Environment.GetEnvironmentVariable("PLAYFAB_ROOT") ?? Path.Combine("stubs", "playfab");
        static readonly HashSet<string> accounts = new HashSet<string>();
        static string loggedInId;

        /// <summary>
        /// CreateAccount is ignored here, so any CustomId logs in, unlike PlayFab, which fails for
        /// an unknown one when it is false.
        /// </summary>
        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (string.IsNullOrEmpty(request.TitleId))
            {
                errorCallback(new PlayFabError { ErrorMessage = "Invalid title id" });
                return;
            }
            // The id is the first 8 bytes of the CustomId's SHA-256, in hex, rather than one
            // assigned by a server.
            loggedInId = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(request.CustomId)), 0, 8);
            resultCallback(new LoginResult { PlayFabId = loggedInId, NewlyCreated = accounts.Add(request.CustomId) });
        }

        public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            string path = Path.Combine(root, request.FunctionName + ".json");
            if (loggedInId == null || !File.Exists(path))
            {
                errorCallback(new PlayFabError { ErrorMessage = loggedInId == null ? "Not logged in" : "CloudScriptNotFound" });
                return;
            }
            resultCallback(new ExecuteCloudScriptResult { FunctionResult = new JsonObject { ["FinalObj"] = File.ReadAllText(path) } });
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (loggedInId == null)
            {
                errorCallback(new PlayFabError { ErrorMessage = "Not logged in" });
                return;
            }
            Console.WriteLine("[playfab] display name of " + loggedInId + ": " + request.DisplayName);
            resultCallback(new UpdateUserTitleDisplayNameResult { DisplayName = request.DisplayName });
        }
    }
}
