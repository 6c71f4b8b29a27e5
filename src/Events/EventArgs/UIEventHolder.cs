/*
 * Defines two EventArgs wrappers, one carrying an int and one a float, and a singleton hub whose
 * two methods each raise the matching event with a freshly built wrapper. Each method copies the
 * event delegate into a local before the null check and the call, so the delegate that was checked
 * is the one invoked. When there are no subscribers, the call does nothing.
 */
using System;
using Events.EventArgs;

namespace Events.EventArgs
{
    public class MorraResult : System.EventArgs
    {
        public MorraResult(int value)
        {
            IntValue = value;
        }

        public int IntValue { get; private set; }
    }

    public class MainBaoYiResult : System.EventArgs
    {
        public MainBaoYiResult(float value)
        {
            IntValue = value;
        }

        public float IntValue { get; private set; }
    }
}

namespace Events.EventArgs
{
    public class UIEventHolder : Singleton<UIEventHolder>
    {
        public event EventHandler<MorraResult> UpdateMorraResult;
        public event EventHandler<MainBaoYiResult> UpdateMainBaoYiResult;

        public void OnUpdateRoleInfo(int result)
        {
            var handler = UpdateMorraResult;
            if (handler != null)
            {
                handler(this, new MorraResult(result));
            }
        }

        public void OnUpdateMainBaoYi(float result)
        {
            var handler = UpdateMainBaoYiResult;
            if (handler != null)
            {
                handler(this, new MainBaoYiResult(result));
            }
        }
    }
}
