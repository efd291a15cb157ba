// Plays Unity's part: creates the privacy policy screen, calls its Awake, then clicks each button named in the arguments.
using System.Reflection;
using Brarorix.Top.Common.PrivacyPolicy;

var manager = new PrivacyPolicyManager();
typeof(PrivacyPolicyManager).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
foreach (string button in args)
{
    typeof(PrivacyPolicyManager).GetMethod(button).Invoke(manager, null);
}
