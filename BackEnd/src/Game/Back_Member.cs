using System;
using LitJson;
using UnityEngine;

using BackEnd.Util;
using BackEnd.Value;

namespace BackEnd.Game
{
    /// <summary>
    /// Handles account requests: sign-up, login, token refresh, logout, withdrawal, nicknames,
    /// email and account lookup. Every call builds a Param set and sends it through ServerNetWork.
    /// The blocking overloads return a BackendReturnObject. The callback overloads start the same
    /// request on a delegate's BeginInvoke and report the result through FinishChecker.
    /// </summary>
    public class Back_Member
    {
        /// <summary>
        /// A single instance is created once, by InitInstance, and holds the device fields that
        /// every request sends.
        /// </summary>
        private static Back_Member Instance = null;
        private static readonly object syncRoot = new object();

        private string osVersion;
        private string deviceModel;
        private string os;
        private string packageName;
        private string hashString;

        ///<summary>
        ///SDK 초기화시 Back_Member의 인스턴스를 생성합니다
        ///</summary>
        internal static Back_Member InitInstance(string packageName, string os, string osVersion, string deviceModel, string hashString)
        {
            // The first check skips the lock once the instance exists. The second check, made
            // inside the lock, stops two threads that both saw null from each creating an
            // instance.
            if (Instance == null)
            {
                lock (syncRoot)
                {
                    if (Instance == null)
                    {
                        // Only the first call's arguments are used. Later calls to InitInstance
                        // with different values still get the original instance and its original
                        // device fields.
                        Instance = new Back_Member(packageName, os, osVersion, deviceModel, hashString);
                    }
                }
            }
            return Instance;
        }

        ///<summary>
        ///Back_Member의 생성자 메서드입니다
        ///</summary>
        private Back_Member(string packageName, string os, string osVersion, string deviceModel, string hashString)
        {
            this.packageName = packageName;
            this.os = os;
            this.osVersion = osVersion;
            this.deviceModel = deviceModel;
            this.hashString = hashString;
        }

        #region 뒤끝 로그인 및 회원가입
        ///<summary>
        ///연동 회원 가입
        ///</summary>
        ///<param name="accessToken">클라이언트가 연동 인증 후에 받아온 토큰</param>
        ///<param name="type">연동 회원가입 타입</param>
        ///<param name="etc">연동 회원가입  - 기타 옵션</param>
        public BackendReturnObject AuthorizeFederation(string accessToken, FederationType type, string etc = "")
        {
            Param param = new Param();
            param.Add("app_id", this.packageName);
            param.Add("access_token", accessToken);
            param.Add("os", this.os);
            param.Add("os_version", this.osVersion);
            // google_hash is sent only when os equals Backend.OSAndroid. Other platforms send no
            // such key. The same rule is repeated in every request that carries device fields.
            if (this.os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", this.hashString);
            }
            param.Add("device", this.deviceModel);
            // The enum name is lowercased for the server. For example, a member named Google is
            // sent as "google". Renaming an enum member therefore changes the value sent on the
            // wire.
            param.Add("type", type.ToString().ToLower());
            param.Add("etc", etc);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().SIGNPOST(request);

            if (result.IsSuccess())
            {
                // On a successful sign-up, tokens are saved before returning. If saving or the
                // code exchange fails, that failure is returned in place of the sign-up success.
                BackendReturnObject resultTemp = SaveToken(result);

                if (!resultTemp.IsSuccess())
                {
                    return resultTemp;
                }
                // When saving succeeds, the server's sign-up response is returned rather than the
                // token result.
                return result;
            }

            return result;
        }

        ///<summary>
        ///연동계정 이메일 변경 
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        public BackendReturnObject UpdateEmail(string federationToken, FederationType type)
        {
            Param param = new Param();
            param.Add("federationAccessToken", federationToken);
            param.Add("type", type.ToString().ToLower());

            RequestArgument request = new RequestArgument { RequestUrl = URLS.UPDATE_FEDRATION_EMAIL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().PUT(request);

            return result;
        }

        ///<summary>
        ///custom 회원가입
        ///</summary>
        ///<param name="id">회원가입 할 ID</param>
        ///<param name="password">회원가입 할 비밀번호</param>
        ///<param name="etc">회원가입  - 기타 옵션 (선택)</param>
        public BackendReturnObject CustomSignUp(string id, string password, string etc = "")
        {

            Param param = new Param();
            param.Add("app_id", this.packageName);
            param.Add("os", this.os);
            param.Add("os_version", this.osVersion);
            if (this.os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", this.hashString);
            }
            param.Add("device", this.deviceModel);
            // Custom sign-up and custom login use the same URL as federation. Only this type value
            // and the custom id and password fields tell them apart.
            param.Add("type", "customSignUp");
            param.Add("etc", etc);
            param.Add("customGamerId", id);
            param.Add("customGamerPassword", password);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().SIGNPOST(request);

            if (result.IsSuccess())
            {
                BackendReturnObject resultTemp = SaveToken(result);

                if (!resultTemp.IsSuccess())
                {
                    return resultTemp;
                }
                return result;
            }

            return result;
        }

        ///<summary> 
        ///기존에 가지고 있던 뒤끝토큰으로 로그인합니다
        ///</summary>
        public BackendReturnObject RefreshTheBackendToken()
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            param.Add("device", deviceModel);
            if (os == Backend.OSAndroid)
            {
                param.Add("google_hash", hashString);
            }

            // Token.RegenerateToken builds the refresh request from these device fields, and its
            // result is then saved the same way as a login result.
            BackendReturnObject result = Token.RegenerateToken(param);

            if (result.IsSuccess())
            {
                BackendReturnObject resultTemp = SaveToken(result);

                if (!resultTemp.IsSuccess())
                {
                    return resultTemp;
                }
                return result;
            }
            return result;
        }
        ///<summary>
        ///기존에 가지고 있던 뒤끝토큰으로 로그인합니다
        ///</summary>
        public BackendReturnObject LoginWithTheBackendToken()
        {

            // Logging in with stored tokens is exactly a token refresh.
            BackendReturnObject result = RefreshTheBackendToken();

            return result;
        }

        ///<summary>
        ///커스텀 로그인
        ///</summary>
        ///<param name="id">로그인 할 ID</param>
        ///<param name="password">로그인 할 비밀번호</param>
        ///<param name="etc">로그인 - 기타 옵션 (선택)</param>
        public BackendReturnObject CustomLogin(string id, string password, string etc = "")
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("device", deviceModel);
            param.Add("type", "customLogin");
            param.Add("etc", etc);
            param.Add("customGamerId", id);
            param.Add("customGamerPassword", password);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().SIGNPOST(request);

            if (result.IsSuccess())
            {
                BackendReturnObject resultTemp = SaveToken(result);

                if (!resultTemp.IsSuccess())
                {
                    return resultTemp;
                }
                return result;
            }

            return result;
        }

        ///<summary>
        ///로그아웃 합니다
        ///</summary>
        public BackendReturnObject Logout()
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("device", deviceModel);
            // Logout sends the in-memory access token, so it depends on a prior login or refresh
            // having set Token.accessToken.
            param.Add("access_token", Token.accessToken);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.TOKEN_DELETE, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().DeleteToken(request);

            return result;
        }

        ///<summary>
        ///회원탈퇴를 합니다
        ///</summary>
        public BackendReturnObject SignOut()
        {

            // An empty string is sent as the withdrawal reason when none is given.
            BackendReturnObject result = SignOut("");

            return result;
        }

        ///<summary>
        ///회원탈퇴를 합니다
        ///</summary>
        ///<param name="reason">회원 탈퇴 사유 - 기타 옵션</param>
        public BackendReturnObject SignOut(string reason)
        {
            Param param = new Param();
            param.Add("reasonsForWithdrawal", reason);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.SIGNOUT_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().PUT(request);

            return result;
        }

        /// <summary>
        /// <para>deprecated.</para>
        /// <para>해당 API의 변경이 있었습니다. 이전 버젼의 SDK를 이용하신 경우 아래 API를 사용해주시기 바랍니다. </para>
        /// <para><see cref="UpdateNickname(string)" />, <see cref="CreateNickname(string)" /></para>
        /// <para>this is an deprecated API.</para>
        /// <para>We recommend that you use one of these API instead.</para>
        /// <para><see cref="UpdateNickname(string)" />, <see cref="CreateNickname(string)" /></para>
        /// </summary>
        /// <param name="duplication">이름 중복 허용 여부</param>
        /// <param name="nickname">변경할 닉네임</param>
        [Obsolete("UpdateNickname(bool, string) is deprecated, please use UpdateNickname(string) instead.")]
        public BackendReturnObject UpdateNickname(bool duplication, string nickname)
        {
            // This deprecated overload forwards to the deprecated CreateNickname, so the caller's
            // duplication flag is still sent.
            return this.CreateNickname(duplication, nickname);
        }

        /// <summary>
        /// <para>deprecated.</para>
        /// <para>해당 API의 변경이 있었습니다. 이전 버젼의 SDK를 이용하신 경우 아래 API를 사용해주시기 바랍니다. </para>
        /// <para><see cref="CreateNickname(string)" /></para>
        /// <para>this is an deprecated API.</para>
        /// <para>We recommend that you use one of these API instead.</para>
        /// <para><see cref="CreateNickname(string)" /></para>
        /// </summary>
        /// <param name="duplication">이름 중복 허용 여부</param>
        /// <param name="nickname">생성할 닉네임</param>
        [Obsolete("CreateNickname(bool, string) is deprecated, please use CreateNickname(string) instead.")]
        public BackendReturnObject CreateNickname(bool duplication, string nickname)
        {
            Param param = new Param();
            // bool.ToString gives "True" or "False". Lowercasing turns these into "true" and
            // "false".
            param.Add("duplication", duplication.ToString().ToLower());
            param.Add("nickname", nickname);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.NICKNAME_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().POST(request);

            return result;
        }

        ///<summary>
        ///게임에서 중복불가능한 닉네임을 변경합니다
        ///</summary>
        ///<param name="nickname">변경할 닉네임</param>
        public BackendReturnObject UpdateNickname(string nickname)
        {
            // Updating and creating a nickname are the same request.
            BackendReturnObject result = this.CreateNickname(nickname);

            return result;
        }

        ///<summary>
        ///게임에서 중복불가능한 닉네임을 생성합니다
        ///</summary>
        ///<param name="nickname">생성할 닉네임</param>
        public BackendReturnObject CreateNickname(string nickname)
        {
            Param param = new Param();
            // The non-deprecated nickname calls always send "false", so duplicate nicknames are
            // never requested through them.
            param.Add("duplication", false.ToString().ToLower());
            param.Add("nickname", nickname);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.NICKNAME_URL, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().POST(request);

            return result;
        }

        ///<summary>
        ///custom계정을 연동계정으로 전환합니다
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        public BackendReturnObject ChangeCustomToFederation(string federationToken, FederationType type)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            // The current session token identifies the custom account being converted. The
            // federation token identifies the target account.
            param.Add("access_token", Token.accessToken);
            param.Add("federation_access_token", federationToken);
            // This call goes to the token-generation URL, and the change_type grant distinguishes
            // it from an ordinary token request. Any tokens in its response are returned but not
            // stored here.
            param.Add("grant_type", "change_type");
            param.Add("os_version", osVersion);
            param.Add("device", deviceModel);
            param.Add("type", type.ToString().ToLower());

            RequestArgument request = new RequestArgument { RequestUrl = URLS.TOKEN_GENERATE, parameterList = param.GetValue() };

            BackendReturnObject result = ServerNetWork.GetInstance().SIGNPOST(request);

            return result;
        }

        ///<summary>
        ///로그인한 계정의 정보를 가져옵니다
        ///</summary>
        public BackendReturnObject GetUserInfo()
        {
            string requestURL = URLS.USER_INFO;

            // No parameters are sent. The account is taken from the session held by ServerNetWork.
            RequestArgument request = new RequestArgument { RequestUrl = requestURL };

            BackendReturnObject result = ServerNetWork.GetInstance().GET(request);

            return result;
        }

        ///<summary>
        ///연동계정이 연동회원가입을 했는지 체크합니다.
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        public BackendReturnObject CheckUserInBackend(string federationToken, FederationType type)
        {
            string requestURL = URLS.CHECK_USER;
            Param param = new Param();
            param.Add("federationType", type.ToString().ToLower());
            param.Add("federationToken", federationToken);
            param.Add("packageName", packageName);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("os", os);

            RequestArgument request = new RequestArgument { RequestUrl = requestURL, parameterList = param.GetValue() };

            // CHECK_USER is a dedicated send method on ServerNetWork, separate from GET or POST.
            BackendReturnObject result = ServerNetWork.GetInstance().CHECK_USER(request);

            return result;
        }
        #endregion //뒤끝 로그인 및 회원가입

        #region 뒤끝 로그인 및 회원가입(비동기)
        ///<summary>
        ///연동회원가입 
        ///</summary>
        ///<param name="accessToken">클라이언트가 연동 인증 후에 받아온 토큰</param>
        ///<param name="type">연동 회원가입 타입</param>
        ///<param name="isfinish">콜백 함수</param>
        public void AuthorizeFederation(string accessToken, FederationType type, FinishChecker.isCompleted isfinish)
        {
            AuthorizeFederation(accessToken, type, "", isfinish);
        }

        ///<summary>
        ///연동회원가입 
        ///</summary>
        ///<param name="accessToken">클라이언트가 연동 인증 후에 받아온 토큰</param>
        ///<param name="type">연동 회원가입 타입</param>
        ///<param name="etc">연동 회원가입  - 기타 옵션</param>
        ///<param name="isfinish">콜백 함수</param>
        public void AuthorizeFederation(string accessToken, FederationType type, string etc, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("access_token", accessToken);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("device", deviceModel);
            param.Add("type", type.ToString().ToLower());
            param.Add("etc", etc);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            // BeginInvoke runs SIGNPOST on a thread-pool thread. The callback can therefore run
            // off Unity's main thread, and code reached from it should not assume main-thread
            // access.
            FinishChecker.OFO2 c = ServerNetWork.GetInstance().SIGNPOST;
            c.BeginInvoke(request, (ar) =>
            {
                // The result is delivered through FinishChecker to isfinish rather than returned.
                // This overload does not call SaveToken itself.
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///연동계정 이메일 변경 
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        ///<param name="isfinish">콜백 함수</param>
        public void UpdateEmail(string federationToken, FederationType type, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("federationAccessToken", federationToken);
            param.Add("type", type.ToString().ToLower());

            RequestArgument request = new RequestArgument { RequestUrl = URLS.UPDATE_FEDRATION_EMAIL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().PUT;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///custom 회원가입
        ///</summary>
        ///<param name="id">회원가입 할 ID</param>
        ///<param name="password">회원가입 할 비밀번호</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CustomSignUp(string id, string password, FinishChecker.isCompleted isfinish)
        {
            CustomSignUp(id, password, "", isfinish);
        }

        ///<summary>
        ///custom 회원가입
        ///</summary>
        ///<param name="id">회원가입 할 ID</param>
        ///<param name="password">회원가입 할 비밀번호</param>
        ///<param name="etc">회원가입  - 기타 옵션 (선택)</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CustomSignUp(string id, string password, string etc, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("device", deviceModel);
            param.Add("type", "customSignUp");
            param.Add("etc", etc);
            param.Add("customGamerId", id);
            param.Add("customGamerPassword", password);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().SIGNPOST;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary> 
        ///기존에 가지고 있던 뒤끝토큰으로 로그인합니다
        ///</summary>
        ///<param name="isfinish">콜백 함수</param>
        public void RefreshTheBackendToken(FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            param.Add("device", deviceModel);
            if (os == Backend.OSAndroid)
            {
                param.Add("google_hash", hashString);
            }

            // This uses a different delegate type, SOF, because RegenerateToken takes a Param
            // rather than a RequestArgument. Its completion goes through regenerateToken rather
            // than resultCheck2.
            FinishChecker.SOF c = Token.RegenerateToken;
            c.BeginInvoke(param, (ar) =>
            {
                FinishChecker.GetInstance().regenerateToken(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///기존에 가지고 있던 뒤끝토큰으로 로그인합니다
        ///</summary>
        ///<param name="isfinish">콜백 함수</param>
        public void LoginWithTheBackendToken(FinishChecker.isCompleted isfinish)
        {
            RefreshTheBackendToken(isfinish);
        }

        ///<summary>
        ///커스텀 로그인
        ///</summary>
        ///<param name="id">로그인 할 ID</param>
        ///<param name="password">로그인 할 비밀번호</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CustomLogin(string id, string password, FinishChecker.isCompleted isfinish)
        {
            CustomLogin(id, password, "", isfinish);
        }

        ///<summary>
        ///커스텀 로그인
        ///</summary>
        ///<param name="id">로그인 할 ID</param>
        ///<param name="password">로그인 할 비밀번호</param>
        ///<param name="etc">로그인 - 기타 옵션 (선택)</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CustomLogin(string id, string password, string etc, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("os", os);
            param.Add("os_version", osVersion);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("device", deviceModel);
            param.Add("type", "customLogin");
            param.Add("etc", etc);
            param.Add("customGamerId", id);
            param.Add("customGamerPassword", password);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.FEDERATION_URL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().SIGNPOST;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///회원탈퇴를 합니다
        ///</summary>
        ///<param name="isfinish">콜백 함수</param>
        public void SignOut(FinishChecker.isCompleted isfinish)
        {
            SignOut("", isfinish);
        }

        ///<summary>
        ///회원탈퇴를 합니다
        ///</summary>
        ///<param name="reason">회원 탈퇴 사유 - 기타 옵션</param>
        ///<param name="isfinish">콜백 함수</param>
        public void SignOut(string reason, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("reasonsForWithdrawal", reason);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.SIGNOUT_URL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().PUT;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///로그아웃 합니다
        ///</summary>
        ///<param name="isfinish">콜백 함수</param>
        public void Logout(FinishChecker.isCompleted isfinish)
        {
            // Unlike the blocking Logout, this request carries no parameter list.
            RequestArgument request = new RequestArgument { RequestUrl = URLS.TOKEN_DELETE };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().DeleteToken;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        /// <summary>
        /// <para>deprecated.</para>
        /// <para>해당 API의 변경이 있었습니다. 이전 버젼의 SDK를 이용하신 경우 아래 API를 사용해주시기 바랍니다. </para>
        /// <para><see cref="UpdateNickname(string, FinishChecker.isCompleted)" />, <see cref="CreateNickname(string, FinishChecker.isCompleted)" /></para>
        /// <para>this is an deprecated API.</para>
        /// <para>We recommend that you use one of these API instead.</para>
        /// <para><see cref="UpdateNickname(string, FinishChecker.isCompleted)" />, <see cref="CreateNickname(string, FinishChecker.isCompleted)" /></para>
        /// </summary>
        /// <param name="duplication">이름 중복 허용 여부</param>
        /// <param name="nickname">변경할 닉네임</param>
        /// <param name="isfinish">콜백 함수</param>
        [Obsolete("UpdateNickname(bool, string, callback) is deprecated, please use UpdateNickname(string, callback) instead.")]
        public void UpdateNickname(bool duplication, string nickname, FinishChecker.isCompleted isfinish)
        {
            // Like the blocking form, this deprecated overload keeps the caller's duplication
            // flag.
            this.CreateNickname(duplication, nickname, isfinish);
        }

        /// <summary>
        /// <para>deprecated.</para>
        /// <para>해당 API의 변경이 있었습니다. 이전 버젼의 SDK를 이용하신 경우 아래 API를 사용해주시기 바랍니다. </para>
        /// <para><see cref="CreateNickname(string, FinishChecker.isCompleted)" /></para>
        /// <para>this is an deprecated API.</para>
        /// <para>We recommend that you use one of these API instead.</para>
        /// <para><see cref="CreateNickname(string, FinishChecker.isCompleted)" /></para>
        /// </summary>
        /// <param name="duplication">이름 중복 허용 여부</param>
        /// <param name="nickname">생성할 닉네임</param>
        /// <param name="isfinish">콜백 함수</param>
        [Obsolete("CreateNickname(bool, string, callback) is deprecated, please use CreateNickname(string, callback) instead.")]
        public void CreateNickname(bool duplication, string nickname, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("duplication", duplication.ToString().ToLower());
            param.Add("nickname", nickname);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.NICKNAME_URL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().POST;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///게임에서 중복불가능한 닉네임을 변경합니다
        ///</summary>
        ///<param name="nickname">변경할 닉네임</param>
        ///<param name="isfinish">콜백 함수</param>
        public void UpdateNickname(string nickname, FinishChecker.isCompleted isfinish)
        {
            CreateNickname(nickname, isfinish);
        }

        ///<summary>
        ///게임에서 중복불가능한 닉네임을 생성합니다
        ///</summary>
        ///<param name="nickname">생성할 닉네임</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CreateNickname(string nickname, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            // Matches the blocking CreateNickname: duplicates are never requested.
            param.Add("duplication", false.ToString().ToLower());
            param.Add("nickname", nickname);

            RequestArgument request = new RequestArgument { RequestUrl = URLS.NICKNAME_URL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().POST;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///custom계정을 연동계정으로 전환합니다
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        ///<param name="isfinish">콜백 함수</param>
        public void ChangeCustomToFederation(string federationToken, FederationType type, FinishChecker.isCompleted isfinish)
        {
            Param param = new Param();
            param.Add("app_id", packageName);
            param.Add("access_token", Token.accessToken);
            param.Add("federation_access_token", federationToken);
            param.Add("grant_type", "change_type");
            param.Add("os_version", osVersion);
            param.Add("device", deviceModel);
            param.Add("type", type.ToString().ToLower());

            RequestArgument request = new RequestArgument { RequestUrl = URLS.TOKEN_GENERATE, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().SIGNPOST;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///로그인한 계정의 정보를 가져옵니다
        ///</summary>
        ///<param name="isfinish">콜백 함수</param>
        public void GetUserInfo(FinishChecker.isCompleted isfinish)
        {
            string requestURL = URLS.USER_INFO;

            RequestArgument request = new RequestArgument { RequestUrl = requestURL };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().GET;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }

        ///<summary>
        ///연동계정이 연동회원가입을 했는지 체크합니다.
        ///</summary>
        ///<param name="federationToken">연동계정 Oauth Token</param>
        ///<param name="type">연동 타입</param>
        ///<param name="isfinish">콜백 함수</param>
        public void CheckUserInBackend(string federationToken, FederationType type, FinishChecker.isCompleted isfinish)
        {
            string requestURL = URLS.CHECK_USER;
            Param param = new Param();
            param.Add("federationType", type.ToString().ToLower());
            param.Add("federationToken", federationToken);
            param.Add("packageName", packageName);
            if (os.Equals(Backend.OSAndroid))
            {
                param.Add("google_hash", hashString);
            }
            param.Add("os", os);

            RequestArgument request = new RequestArgument { RequestUrl = requestURL, parameterList = param.GetValue() };

            FinishChecker.OFO2 c = ServerNetWork.GetInstance().CHECK_USER;
            c.BeginInvoke(request, (ar) =>
            {
                FinishChecker.GetInstance().resultCheck2(ar, isfinish);
            }, null);
        }
        #endregion //뒤끝 로그인 및 회원가입(비동기)
        /// <summary>
        /// Stores the session tokens after a successful sign-up, login or refresh. On a 200 or 201
        /// status, the returned object is either the input (when it already carries an access
        /// token) or the result of exchanging an authorize code for tokens. Any other status is
        /// passed back unchanged and nothing is written.
        /// </summary>
        public BackendReturnObject SaveToken(BackendReturnObject result)
        {
            string statusCode = result.GetStatusCode();

            // Only these two status codes count as a grant. Every other code, including other 2xx
            // codes, skips token storage and returns the input untouched.
            if (statusCode == "200" || statusCode == "201")
            {
                try
                {
                    // A non-empty access token means the server issued tokens directly. An empty
                    // one means the response carries an authorize code that must first be
                    // exchanged. If the getter throws, for example on a missing token, control
                    // goes to the catch block, which performs the same exchange.
                    if (result.GetAccessToken().Length > 0)
                    {
                        // 1. 성공할 경우 토큰 값 저장.
                        PlayerPrefs.SetString("access_token", result.GetAccessToken());
                        // The refresh token is stored beside the access token so that a later
                        // token refresh can run without the user entering credentials again.
                        PlayerPrefs.SetString("refresh_token", result.GetRefreshToken());
                        // PlayerPrefs.Save flushes to disk now. Without it, the tokens would be
                        // written only when Unity next saves, and a crash before that would lose
                        // the session.
                        PlayerPrefs.Save();

                        // The in-memory copies in Token are set after the persisted ones. Later
                        // calls in this class, such as Logout and ChangeCustomToFederation, read
                        // Token.accessToken.
                        Token.accessToken = result.GetAccessToken();
                        Token.refreshToken = result.GetRefreshToken();
                        return result;
                    }

                    // Builds the code-exchange request. It sends the same device fields as the
                    // login calls and adds google_hash only on Android, matching the other
                    // requests.
                    Param param = new Param();
                    param.Add("authorize_code", result.GetAutorizeCode());
                    if (this.os.Equals(Backend.OSAndroid))
                    {
                        param.Add("google_hash", this.hashString);
                    }
                    param.Add("app_id", packageName);
                    param.Add("os", os);
                    param.Add("os_version", osVersion);
                    param.Add("device", deviceModel);

                    // The exchange result, not the original login result, is what gets stored and
                    // returned from this path. Its tokens are written only when the exchange
                    // succeeded.
                    BackendReturnObject result_token = Token.GenerateToken(param);
                    if (!result_token.IsSuccess())
                    {
                        return result_token;
                    }

                    // 1. 성공할 경우 토큰 값 저장.
                    PlayerPrefs.SetString("access_token", result_token.GetAccessToken());
                    PlayerPrefs.SetString("refresh_token", result_token.GetRefreshToken());
                    PlayerPrefs.Save();

                    Token.accessToken = result_token.GetAccessToken();
                    Token.refreshToken = result_token.GetRefreshToken();
                    // The caller receives the token-exchange result here. A login method therefore
                    // returns it only when it reports failure, and otherwise returns its own
                    // original response.
                    return result_token;
                }
                catch (Exception)
                {
                    // This repeats the authorize-code exchange from the try block. Any exception
                    // raised while reading or storing the direct token lands here and triggers the
                    // exchange instead. An exception thrown inside this block is not caught.
                    Param param = new Param();
                    param.Add("authorize_code", result.GetAutorizeCode());
                    if (this.os.Equals(Backend.OSAndroid))
                    {
                        param.Add("google_hash", this.hashString);
                    }
                    param.Add("app_id", packageName);
                    param.Add("os", os);
                    param.Add("os_version", osVersion);
                    param.Add("device", deviceModel);

                    BackendReturnObject result_token = Token.GenerateToken(param);
                    if (!result_token.IsSuccess())
                    {
                        return result_token;
                    }

                    // 1. 성공할 경우 토큰 값 저장.
                    PlayerPrefs.SetString("access_token", result_token.GetAccessToken());
                    PlayerPrefs.SetString("refresh_token", result_token.GetRefreshToken());
                    PlayerPrefs.Save();

                    Token.accessToken = result_token.GetAccessToken();
                    Token.refreshToken = result_token.GetRefreshToken();
                    return result_token;
                }
            }
            // A non-grant status leaves both PlayerPrefs and Token exactly as they were before the
            // call.
            return result;
        }
    }
}
