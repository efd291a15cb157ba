/*
 * Gates entry to the main scene on a stored acceptance flag: Awake loads the main scene at once
 * when the flag is set, otherwise this scene waits for its buttons. Accepting stores the flag,
 * then loads the main scene; closing backgrounds or quits the app.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Brarorix.Top.Common.PrivacyPolicy
{
    public class PrivacyPolicyManager : MonoBehaviour
    {
        /// <summary>
        /// Serialized, so the prefs key, target scene and page can be set in the Inspector.
        /// </summary>
        [SerializeField]
        string
            privacyPolicyAcceptedKey = "PrivacyPolicyAcceptedKey",
            mainSceneName = "Menu",
            policyLink = "https://studio.example/privacy-policy/";

        static class PrivacyPolicyPrefs
        {
            public static void SetBool(string key, bool state)
            {
                PlayerPrefs.SetInt(key, state ? 1 : 0);
            }

            /// <summary>
            /// A missing key reads as 0, so a first launch counts as not accepted.
            /// </summary>
            public static bool GetBool(string key)
            {
                int state = PlayerPrefs.GetInt(key);
                return state == 1;
            }
        }

        void Awake()
        {
            if (PrivacyPolicyPrefs.GetBool(privacyPolicyAcceptedKey))
            {
                LoadMainScene();
            }
        }

        public void ShowPrivatePolicyClicked()
        {
            Application.OpenURL(policyLink);
        }

        public void AcceptButtonClicked()
        {
            // The flag is written before loading so that the next Awake skips this screen.
            PrivacyPolicyPrefs.SetBool(privacyPolicyAcceptedKey, true);
            LoadMainScene();
        }

        public void CloseButtonClicked()
        {
            int sdkVersion;
            using (AndroidJavaClass buildVersionClass = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                sdkVersion = buildVersionClass.GetStatic<int>("SDK_INT");
            }
            // Android API level 26 or above backgrounds the task rather than quitting; lower
            // levels call Application.Quit.
            if (sdkVersion >= 26)
            {
                using (AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject activity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        activity.Call<bool>("moveTaskToBack", true);
                    }
                }
            }
            else
            {
                Application.Quit();
            }
        }

        void LoadMainScene()
        {
            SceneManager.LoadScene(mainSceneName);
        }
    }
}
