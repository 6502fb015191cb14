/*
 * Keeps SDK init and login state, plus the account fields, on one MonoBehaviour, and turns SDK
 * result messages into delegate calls for game code. Each private On* handler logs its message and
 * updates state where it needs to: the init flag and init JSON, or the login flag and account
 * fields. It then invokes its delegate if one is assigned. Game code subscribes by setting the
 * public delegate fields on Instance.
 */
using UnityEngine;
using Game.Brivotra;
using LitJson;

namespace SDK
{
    /// <summary>
    /// Syvemex_SDK类.
    /// 单例模式.
    /// 负责初始/登录/退出/充值响应/上传用户信息/全局事件.
    /// </summary>
    public class NxSyvemexSDK : MonoBehaviour
    {
        /// <summary>
        /// These are plain delegate fields, not events: assigning with = replaces any earlier
        /// handler, += chains handlers, and any class can invoke or clear them.
        /// </summary>
        public OnSDKBackVoid onInitSuccess;                 //SDK初始化成功回调事件.
        public OnSDKBackString onInitFailed;                //SDK初始化失败回调事件.
        public OnSDKBackVoid onLoginSuccess;                //SDK登录成功回调事件.
        public OnSDKBackString onLoginFailed;               //SDK登录失败回调事件.
        public OnSDKBackVoid onLogout;                      //SDK退出登录回调事件.
        public OnSDKBackVoid onSetRoleInfo;                 //SDK发送角色信息回调事件.
        public OnSDKBackBoolString onPay;                   //SDK发起支付回调事件.
        public OnSDKBackString onInvokeMethod;              //SDK发起扩展接口回调事件.
        public OnSDKBackString onMobileVerifySuccess;       //手机绑定验证成功回调事件
        public OnSDKBackString onMobileVerifyFailed;        //手机绑定验证失败回调事件

        private bool m_isInit;
        
        private bool m_isLogin;

        /// <summary>
        /// SDK 登录账号
        /// </summary>
        public string account;

        /// <summary>
        /// SDK 登录账号账号ID.
        /// </summary>
        public string accId;

        /// <summary>
        /// SDK 登录账号token.
        /// </summary>
        public string token;

        /// <summary>
        /// SDK 初始化参数
        /// </summary>
        public string initJsParam;

        // 单例模式.
        private static NxSyvemexSDK m_instance;
        /// <summary>
        /// Lazy singleton. It reuses a GameObject named "SyvemexSdkObj" if one exists, otherwise
        /// it creates one that survives scene loads. Keep the name stable, because the lookup
        /// depends on it.
        /// </summary>
        public static NxSyvemexSDK Instance
        {
            get
            {
                // Unity overloads == for UnityEngine.Object, so a destroyed component also
                // compares equal to null here, and a new one is attached.
                if (m_instance == null)
                {
                    string name = "SyvemexSdkObj";
                    GameObject obj = GameObject.Find(name);
                    if (obj == null)
                    {
                        // Only a newly created object is passed to DontDestroyOnLoad; an object
                        // found by name keeps whatever lifetime it already had.
                        obj = new GameObject(name);
                        DontDestroyOnLoad(obj);
                    }
                    m_instance = obj.AddComponent<NxSyvemexSDK>();
                }
                return m_instance;
            }
        }
            
        /// <summary>
        /// 是否初始化.
        /// </summary>
        /// <value><c>true</c> if is init; otherwise, <c>false</c>.</value>
        public bool isInit { get { return m_isInit; } }

        /// <summary>
        /// 是否登录.
        /// </summary>
        /// <value><c>true</c> if is login; otherwise, <c>false</c>.</value>
        public bool isLogin { get { return m_isLogin; } }

        /// <summary>
        /// 初始化SDK.
        /// </summary>
        public void Init()
        {
        }
        /// <summary>
        /// SDK初始化成功回调.
        /// </summary>
        /// <param name="param">成功初始化返回参数(Json)</param>
        private void OnInitSuccess(string param)        
        {
            // The On* handlers are private and no code in this class calls them, so they can only
            // be reached by name through reflection, such as Unity's SendMessage. Their names and
            // single string parameter must stay as they are.
            Debugger.Log("-----NxSyvemexSdk OnInit Success-----" + param);
            // 进行初始化成功需要的代码.
            m_isInit = true;
            // The raw init JSON is stored as it arrives; it is not parsed here.
            this.initJsParam = param;

            // 通知业务逻辑层.
            if (null != onInitSuccess) { onInitSuccess(); }
        }

        /// <summary>
        /// SDK初始化失败回调.
        /// </summary>
        /// <param name="param">失败初始化返回失败原因/参数(Json)</param>
        private void OnInitFailed(string param)         
        {
            // 进行初始化失败需要的代码.
            m_isInit = false;
            // Failure clears m_isInit but keeps any initJsParam from an earlier success.
            Debugger.LogError("-----NxSyvemexSdk OnInit Failed-----" + param);

            // 通知业务逻辑层.
            if (null != onInitFailed) { onInitFailed(param); }
        }

        /// <summary>
        /// SDK 登录成功回调.
        /// </summary>
        /// <param name="param">登录成功返回数据(Json)</param>
        private void OnLoginSuccess(string param)       
        {
            Debugger.Log("-----NxSyvemexSdk OnLogin Success-----" + param);

            // 进行登录成功需要的代码.
            m_isLogin = true;
            // param must be a JSON object with "account", "uid" and "token" entries, and uid is
            // stored in accId. ToString gives the text of a string entry, or the digits of a
            // numeric one; for example, a uid of 10086 becomes "10086".
            JsonData jd = JsonMapper.ToObject(param);
            this.account = jd["account"].ToString();
            this.accId = jd["uid"].ToString();
            this.token = jd["token"].ToString();

            // 通知业务逻辑层.
            if (null != onLoginSuccess) { onLoginSuccess(); }
        }

        /// <summary>
        /// Login failure leaves m_isLogin and the account fields unchanged, so an earlier
        /// successful login still shows as logged in.
        /// </summary>
        private void OnLoginFailed(string param)                {
            Debugger.LogError("-----NxSyvemexSdk OnLogin Failed-----" + param);
            if (null != onLoginFailed) { onLoginFailed(param); }
        }

        /// <summary>
        /// Logout does not touch m_isInit or initJsParam, so the SDK stays initialised across
        /// logins.
        /// </summary>
        private void OnLogout(string param)                     {
            Debugger.Log("-----NxSyvemexSdk OnLogout-----" + param);

            // 进行登出成功需要的代码.
            m_isLogin = false;
            // Before any login these fields are null, and after a logout they are empty strings,
            // so logged-out checks must treat both as empty.
            this.account = string.Empty;
            this.accId = string.Empty;
            this.token = string.Empty;

            // 通知业务逻辑层.
            if (null != onLogout) { onLogout(); }
        }

        /// <summary>
        /// Nothing is passed on to subscribers: param is only logged, and onSetRoleInfo takes no
        /// arguments.
        /// </summary>
        private void OnSetRoleInfo(string param)                {
            Debugger.Log("-----NxSyvemexSdk OnSetRoleInfo-----" + param);

            // 通知业务逻辑层.
            if (null != onSetRoleInfo) { onSetRoleInfo(); }
        }

        /// <summary>
        /// Payment success and failure share onPay: the bool tells them apart, and param carries
        /// the SDK's raw text in both cases.
        /// </summary>
        private void OnPaySuccess(string param)         
        {
            Debugger.Log("-----NxSyvemexSdk OnPay Success-----" + param);

            // 通知业务逻辑层.
            if (null != onPay) { onPay(true, param); }
        }

        private void OnPayFailed(string param)          
        {
            Debugger.LogError("-----NxSyvemexSdk OnPay Failed-----" + param);

            // 通知业务逻辑层.
            if (null != onPay) { onPay(false, param); }
        }
        /// <summary>
        /// Extension-call results are not split into success and failure; the subscriber gets the
        /// raw param.
        /// </summary>
        private void OnInvokeMethodBack(string param)          
        {
            Debugger.Log("-----NxSyvemexSdk OnInvokeMethodBack -----" + param);
            // 通知业务逻辑层.
            if (null != onInvokeMethod) { onInvokeMethod(param); }
        }

        /// <summary>
        /// Unlike payment, mobile verification uses two separate delegates for success and failure.
        /// </summary>
        private void OnMobileVerifySuccess(string param)          
        {
            Debugger.Log("-----NxSyvemexSdk OnMobileVerifySuccess -----" + param);
            // 通知业务逻辑层.
            if (null != onMobileVerifySuccess) { onMobileVerifySuccess(param); }
        }
        private void OnMobileVerifyFailed(string param)          
        {
            Debugger.LogError("-----NxSyvemexSdk OnMobileVerifyFailed -----" + param);
            // 通知业务逻辑层.
            if (null != onMobileVerifyFailed) { onMobileVerifyFailed(param); }
        }
    }
}
