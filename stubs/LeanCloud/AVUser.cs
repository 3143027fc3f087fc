// Stand-in for LeanCloud (sign-in and player data service), plain: users, their passwords, session
// tokens and saved fields are kept in a JSON file beside the program (StoragePath), as the service
// keeps them between starts; the signed-in user is remembered there too, as the SDK does.
// Calls do their work at once and return a finished Task; a failure (name taken, wrong password,
// unknown user, missing name or password) comes back as a faulted Task carrying an AVException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace LeanCloud
{
    public class AVUser
    {
        private static string s_sStoragePath = Path.Combine(AppContext.BaseDirectory, "LeanCloudUsers.json");
        private static AVUser s_pCurrentUser;
        private static bool s_bCurrentUserLoaded;
        // Calls may come from Task continuations on other threads; one at a time touches the file.
        private static readonly object s_pLock = new object();

        // Fields as set or as read back from the file (numbers as long/double, arrays as
        // List<object>, objects as Dictionary<string, object>).
        private readonly Dictionary<string, object> m_pFieldDict = new Dictionary<string, object>();

        // Where users are kept. Setting it (tests point it elsewhere) forgets the signed-in user;
        // the next CurrentUser read takes it from the new file.
        public static string StoragePath
        {
            get
            {
                return s_sStoragePath;
            }
            set
            {
                lock (s_pLock)
                {
                    s_sStoragePath = value;
                    s_pCurrentUser = null;
                    s_bCurrentUserLoaded = false;
                }
            }
        }

        public string Username { get; set; }

        // Only sent with SignUpAsync; never read back from the service.
        public string Password { get; set; }

        // Given by the service at sign-up; null for a user not yet signed up.
        internal string ObjectId { get; private set; }

        // Given by the service at sign-up and sent back with each sign-in; BecomeAsync signs in with it.
        public string SessionToken { get; private set; }

        public static AVUser CurrentUser
        {
            get
            {
                lock (s_pLock)
                {
                    if (!s_bCurrentUserLoaded)
                    {
                        s_bCurrentUserLoaded = true;
                        JsonObject pStore = ReadStore();
                        string sName = (string)pStore["current"];
                        JsonObject pUsers = (JsonObject)pStore["users"];
                        if (sName != null && pUsers[sName] != null)
                        {
                            s_pCurrentUser = FromRecord(sName, (JsonObject)pUsers[sName]);
                        }
                    }
                    return s_pCurrentUser;
                }
            }
        }

        public object this[string key]
        {
            get
            {
                object pValue;
                if (!m_pFieldDict.TryGetValue(key, out pValue))
                {
                    throw new KeyNotFoundException("Key '" + key + "' is not set on this user.");
                }
                return pValue;
            }
            set
            {
                m_pFieldDict[key] = value;
            }
        }

        public bool ContainsKey(string key)
        {
            return m_pFieldDict.ContainsKey(key);
        }

        // The field converted to T (e.g. a stored long to int, a stored list to List<int>).
        public T Get<T>(string key)
        {
            object pValue = this[key];
            if (pValue is T)
            {
                return (T)pValue;
            }
            return JsonSerializer.SerializeToNode(pValue).Deserialize<T>();
        }

        // Creates the user with its name, password and fields; it becomes the current user.
        public Task SignUpAsync()
        {
            lock (s_pLock)
            {
                return SignUp();
            }
        }

        private Task SignUp()
        {
            if (string.IsNullOrEmpty(Username))
            {
                return Fail(AVException.UsernameMissing, "Username is missing or empty.");
            }
            if (string.IsNullOrEmpty(Password))
            {
                return Fail(AVException.PasswordMissing, "Password is missing or empty.");
            }
            JsonObject pStore = ReadStore();
            JsonObject pUsers = (JsonObject)pStore["users"];
            if (pUsers[Username] != null)
            {
                return Fail(AVException.UsernameTaken, "Username has already been taken.");
            }
            ObjectId = Guid.NewGuid().ToString("N").Substring(0, 24);
            SessionToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            JsonObject pRecord = new JsonObject();
            pRecord["objectId"] = ObjectId;
            pRecord["sessionToken"] = SessionToken;
            pRecord["password"] = Hash(Password);
            pRecord["fields"] = FieldsToJson();
            pUsers[Username] = pRecord;
            pStore["current"] = Username;
            WriteStore(pStore);
            Password = null;
            SetCurrent(this);
            return Task.CompletedTask;
        }

        // Signs in; the user, with its saved fields, becomes the current user.
        public static Task<AVUser> LogInAsync(string username, string password)
        {
            lock (s_pLock)
            {
                return LogIn(username, password);
            }
        }

        private static Task<AVUser> LogIn(string username, string password)
        {
            JsonObject pStore = ReadStore();
            JsonObject pUsers = (JsonObject)pStore["users"];
            JsonObject pRecord = string.IsNullOrEmpty(username) ? null : (JsonObject)pUsers[username];
            if (pRecord == null)
            {
                return Task.FromException<AVUser>(new AVException(AVException.UserNotFound, "Could not find user."));
            }
            if ((string)pRecord["password"] != Hash(password ?? string.Empty))
            {
                return Task.FromException<AVUser>(new AVException(AVException.UsernamePasswordMismatch, "The username and password mismatch."));
            }
            return LogIn(username, pStore);
        }

        // The user becomes the current user, with its saved fields.
        private static Task<AVUser> LogIn(string sName, JsonObject pStore)
        {
            AVUser pUser = FromRecord(sName, (JsonObject)pStore["users"][sName]);
            pStore["current"] = sName;
            WriteStore(pStore);
            SetCurrent(pUser);
            return Task.FromResult(pUser);
        }

        // Signs in with the session token of an earlier sign-in; the user becomes the current user.
        public static Task<AVUser> BecomeAsync(string sessionToken)
        {
            lock (s_pLock)
            {
                JsonObject pStore = ReadStore();
                foreach (KeyValuePair<string, JsonNode> pUser in (JsonObject)pStore["users"])
                {
                    if (!string.IsNullOrEmpty(sessionToken) && (string)pUser.Value["sessionToken"] == sessionToken)
                    {
                        return LogIn(pUser.Key, pStore);
                    }
                }
                return Task.FromException<AVUser>(new AVException(AVException.UserNotFound, "Could not find user."));
            }
        }

        // Writes the user's fields to the service.
        public Task SaveAsync()
        {
            lock (s_pLock)
            {
                return Save();
            }
        }

        private Task Save()
        {
            JsonObject pStore = ReadStore();
            JsonObject pUsers = (JsonObject)pStore["users"];
            JsonObject pRecord = (ObjectId == null || Username == null) ? null : (JsonObject)pUsers[Username];
            if (pRecord == null || (string)pRecord["objectId"] != ObjectId)
            {
                return Fail(AVException.ObjectNotFound, "Object not found: the user is not signed up.");
            }
            pRecord["fields"] = FieldsToJson();
            WriteStore(pStore);
            return Task.CompletedTask;
        }

        private static void SetCurrent(AVUser pUser)
        {
            s_pCurrentUser = pUser;
            s_bCurrentUserLoaded = true;
        }

        private static Task Fail(int iCode, string sMessage)
        {
            return Task.FromException(new AVException(iCode, sMessage));
        }

        private static AVUser FromRecord(string sName, JsonObject pRecord)
        {
            AVUser pUser = new AVUser();
            pUser.Username = sName;
            pUser.ObjectId = (string)pRecord["objectId"];
            pUser.SessionToken = (string)pRecord["sessionToken"];
            JsonObject pFields = pRecord["fields"] as JsonObject;
            if (pFields != null)
            {
                foreach (KeyValuePair<string, JsonNode> pField in pFields)
                {
                    pUser.m_pFieldDict[pField.Key] = FromJson(pField.Value);
                }
            }
            return pUser;
        }

        private JsonObject FieldsToJson()
        {
            JsonObject pFields = new JsonObject();
            foreach (KeyValuePair<string, object> pField in m_pFieldDict)
            {
                pFields[pField.Key] = pField.Value == null ? null : JsonSerializer.SerializeToNode(pField.Value);
            }
            return pFields;
        }

        private static object FromJson(JsonNode pNode)
        {
            if (pNode == null)
            {
                return null;
            }
            if (pNode is JsonObject)
            {
                Dictionary<string, object> pDict = new Dictionary<string, object>();
                foreach (KeyValuePair<string, JsonNode> pEntry in (JsonObject)pNode)
                {
                    pDict[pEntry.Key] = FromJson(pEntry.Value);
                }
                return pDict;
            }
            if (pNode is JsonArray)
            {
                List<object> pList = new List<object>();
                foreach (JsonNode pItem in (JsonArray)pNode)
                {
                    pList.Add(FromJson(pItem));
                }
                return pList;
            }
            JsonElement pElement = pNode.GetValue<JsonElement>();
            switch (pElement.ValueKind)
            {
                case JsonValueKind.String:
                    return pElement.GetString();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Number:
                    long lValue;
                    if (pElement.TryGetInt64(out lValue))
                    {
                        return lValue;
                    }
                    return pElement.GetDouble();
                default:
                    return null;
            }
        }

        private static JsonObject ReadStore()
        {
            JsonObject pStore = null;
            if (File.Exists(s_sStoragePath))
            {
                pStore = JsonNode.Parse(File.ReadAllText(s_sStoragePath)) as JsonObject;
            }
            if (pStore == null)
            {
                pStore = new JsonObject();
            }
            if (!(pStore["users"] is JsonObject))
            {
                pStore["users"] = new JsonObject();
            }
            return pStore;
        }

        private static void WriteStore(JsonObject pStore)
        {
            string sDirectory = Path.GetDirectoryName(Path.GetFullPath(s_sStoragePath));
            Directory.CreateDirectory(sDirectory);
            string sTemp = s_sStoragePath + ".tmp";
            File.WriteAllText(sTemp, pStore.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            File.Move(sTemp, s_sStoragePath, true);
        }

        private static string Hash(string sPassword)
        {
            byte[] pHash = SHA256.HashData(Encoding.UTF8.GetBytes(sPassword));
            return Convert.ToHexString(pHash);
        }
    }
}
