// Stand-in for quicksdk: QuickSDK and its listener; sign-in answers with no account, a payment answers unpaid.
using UnityEngine;

namespace quicksdk
{
    public class UserInfo
    {
        public string uid;
        public string userName;
        public string token;
    }

    public class ErrorMsg
    {
    }

    public class PayResult
    {
    }

    public class OrderInfo
    {
        public string goodsID;
        public string goodsName;
        public double amount;
        public int count;
        public string cpOrderID;
        public string extrasParams;
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance;
        public string gameRoleID;
        public string gameRoleLevel;
        public string gameRoleName;
        public string gameRoleGender;
        public string gameRolePower;
        public string partyId;
        public string partyName;
        public string partyRoleId;
        public string partyRoleName;
        public string professionId;
        public string profession;
        public string friendlist;
        public string serverID;
        public string serverName;
        public string vipLevel;
        public string roleCreateTime;
    }

    public abstract class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();
        public abstract void onInitFailed(ErrorMsg errMsg);
        public abstract void onLoginSuccess(UserInfo userInfo);
        public abstract void onLoginFailed(ErrorMsg errMsg);
        public abstract void onSwitchAccountSuccess(UserInfo userInfo);
        public abstract void onLogoutSuccess();
        public abstract void onPaySuccess(PayResult payResult);
        public abstract void onPayCancel(PayResult payResult);
        public abstract void onPayFailed(PayResult payResult);
        public abstract void onExitSuccess();
    }

    /// <summary>Answers reach the listener on the next frame, as the SDK's messages do.</summary>
    public class QuickSDK
    {
        static readonly QuickSDK instance = new QuickSDK();
        QuickSDKListener listener;

        public static QuickSDK getInstance()
        {
            return instance;
        }

        public void setListener(QuickSDKListener l)
        {
            listener = l;
        }

        void Answer(System.Action<QuickSDKListener> a)
        {
            QuickSDKListener l = listener;
            if (l != null) EngineLoop.Post(() => a(l));
        }

        public void login()
        {
            // No sign-in screen is shown: each login answers onLoginFailed on the next frame, and
            // nothing at all when no listener is set.
            Answer(l => l.onLoginFailed(new ErrorMsg()));
        }

        public void logout()
        {
            Answer(l => l.onLogoutSuccess());
        }

        public void pay(OrderInfo order, GameRoleInfo role)
        {
            // No payment screen: the order and role are ignored, and onPayFailed follows on the
            // next frame.
            Answer(l => l.onPayFailed(new PayResult()));
        }

        /// <summary>
        /// Role data reaches no channel here.
        /// </summary>
        public void createRole(GameRoleInfo role) { }
        public void enterGame(GameRoleInfo role) { }
        public void updateRole(GameRoleInfo role) { }

        /// <summary>No channel exit dialog: the exit is confirmed at once.</summary>
        public void exit()
        {
            Answer(l => l.onExitSuccess());
        }

        public void exitGame()
        {
            Application.Quit();
        }

        public bool isChannelHasExitDialog()
        {
            return false;
        }

        public int channelType()
        {
            // Always 0, whatever channel the build was packed for.
            return 0;
        }
    }
}
