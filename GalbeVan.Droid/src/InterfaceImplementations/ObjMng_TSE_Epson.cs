/*
 * Routes TSE operations either to a store opened through the Com.Epson.Epsontse library on a local
 * mount point, or to the shared TSE_Epson_Socket client when the mount point parses as an IP
 * address. Initialize records that choice in m_ConnectionType and, for direct access, keeps the
 * opened store in m_TSEStore. The dispatching methods then switch on the stored type, and the
 * *_Direct methods use that one store. Until Initialize runs, the type is Undefined, which the
 * switches send down the direct path; there the null store yields NotInitialized, null or empty
 * results. Library exceptions become TSEErrorEnum values and English texts through ConvertError
 * and GetErrorDescription.
 */
using Android.Systems;
using Com.Epson.Epsontse;
using Java.IO;
using Java.Math;
using GalbeVan.Classes;
using GalbeVan.DSFinV_K.TSE;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;
using static GalbeVan.DSFinV_K.TSE.TSE_Epson;
using GalbeVan.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using static GalbeVan.DSFinV_K.ObjMngDSFinV_K;

namespace GalbeVan.Droid.InterfaceImplementations
    {
    /// <summary>
    /// Provides function to manage the Epson TSE.
    /// </summary>
    /// <remarks>
    /// Class is singleton.
    /// </remarks>
    internal class ObjMng_TSE_Epson
        {
        /// <summary>
        /// Holds the one shared instance. Instance creates it on first access and returns the same
        /// object afterwards, so the connection type and open store set by Initialize are seen by
        /// every caller that goes through Instance.
        /// </summary>
        private static ObjMng_TSE_Epson s_Instance;

        /// <summary>
        /// The TSE connection type.
        /// </summary>
        private ConnectionTypeEnum m_ConnectionType;

        /// <summary>
        /// Contains the TSEStore object that is used to communicate with a directly-connected TSE device.
        /// </summary>
        /// <remarks>
        /// This value is always null if the class is in "Printer" Mode.
        /// </remarks>
        private TSEStore m_TSEStore;

        /// <summary>
        /// Private constructor, use <see cref="Instance"/>.
        /// </summary>
        private ObjMng_TSE_Epson()
            {

            }

     

        /// <summary>
        /// Gets or initializes the instance. Guarantees running singleton architecture.
        /// </summary>
        /// <value>The instance.</value>
        public static ObjMng_TSE_Epson Instance
            {
            get
                {
                // The object is built on the first read of Instance, and every later read returns
                // that same object. Its fields therefore persist for the life of the process
                // unless Initialize or Uninitialize change them.
                if (s_Instance == null)
                    {
                    s_Instance = new ObjMng_TSE_Epson();
                    }
                return s_Instance;
                }
            }

        /// <summary>
        /// Function to check if the String is an IP-address.
        /// </summary>
        /// <remarks>
        /// Used to check if TSE connection is direct or over a printer.
        /// </remarks>
        /// <param name="s">String to be checked.</param>
        /// <returns>True if a valid IP-address.</returns>
        private bool IsIPAddress(string s)
            {
            // Only the parse result matters; the parsed address is discarded. A mount point that
            // parses as an IPv4 or IPv6 address selects the printer path in Initialize and
            // GetSerialWithoutSetup, and any other text selects the direct path.
            return IPAddress.TryParse(s, out System.Net.IPAddress ip);
            }

        /// <summary>
        /// Gets the serial number of the TSE.
        /// </summary>
        /// <param name="mountPoint">Mount point.</param>
        /// <param name="error">Returns the error in case of a problem. On success it returns null.
        /// The caller should check the return value, not this one, for error checking.</param>
        /// <returns>The serial number.</returns>
        /// <remarks>
        /// This function does neither Initialize() nor Uninitialize. It can be called without Initialisation
        /// because during a normal setup the stick is not already initialised.
        /// For normal use, the TSE will already provide the serial number to the application through ObjMngDSFinVK.
        /// </remarks>
        internal string GetSerialWithoutSetup(string mountPoint, out string error)
            {

            // The IP check decides the route before any store is touched. An address reads storage
            // info over a socket connection made for this call and returns its serial number. A
            // path or an empty value opens a temporary local store further down instead.
            if ((!string.IsNullOrEmpty(mountPoint)) && IsIPAddress(mountPoint))
                {
                JSONGetStorageInfoData jinfo = TSE_Epson_Socket.Instance.GetInfoWithConnect(mountPoint);
                // The reply's result text is handed out as the error unchanged. A null reply
                // leaves both the error and the serial number null through the null-conditional
                // chain, so a null serial does not by itself say which case occurred.
                error = jinfo?.Result;
                return jinfo?.Output?.TSEInformation?.SerialNumber;
                }

            // Declared outside the try so that the finally block can reach it. It is a local store
            // and never touches m_TSEStore, so this method behaves the same whether or not
            // Initialize has run, and it leaves any store opened by Initialize as it was.
            TSEStore dummyTSEStore = null;
            try
                {
                // An empty mount point lets the factory pick the device from the application
                // context alone. A non-empty value is wrapped in a Java file and passed to the
                // factory as the path of the TSE.
                if (String.IsNullOrEmpty(mountPoint))
                    {
                    dummyTSEStore = TSEStoreFactory.CreateTSEStore(Android.App.Application.Context);
                    }
                else
                    {
                    dummyTSEStore = TSEStoreFactory.CreateTSEStore(Android.App.Application.Context, new Java.IO.File(mountPoint));
                    }
                // Set before the read so that every normal return below, including the
                // empty-serial case, reports no error; each catch branch overwrites it.
                error = null;
                byte[] serial = dummyTSEStore.Info().TseSerialNumber();
                dummyTSEStore.Close();
                // Nulling the local right after the explicit close stops the finally block from
                // closing the same store a second time on the success path. If Info() or the
                // serial read throws, the local is still set, and the finally block closes it.
                dummyTSEStore = null;

                // A missing or zero-length serial yields an empty string rather than null. Callers
                // can thus tell an empty read (empty string, error null) from a failure (null
                // return, error text set).
                if (serial == null || serial.Length == 0)
                    {
                    return string.Empty;
                    }

                // The raw serial bytes are Base64-encoded, the same form GetSerialNumber produces
                // on the direct path. For example, the bytes 1, 2, 3 become "AQID", so serials
                // from both methods compare equal as strings.
                return Convert.ToBase64String(serial);

                }
            catch (TSENeedsRemountException)
                {
                // A store that needs remounting gets the localized app text rather than an English
                // library description. Each failure branch returns null as the serial.
                error = TranslationResources.AppResources.die_tse_muss_neu_gemountet_werden;
                return null;
                }
            catch (TSEException ex)
                {
                // Library errors become English text through GetErrorDescription. Only a string is
                // reported here, so the TSEErrorEnum mapping in ConvertError is not used and no
                // debug log entry is written.
                error = GetErrorDescription(ex.TSEError);
                return null;
                }
            catch (Exception ex)
                {
                // Any other exception passes its message through unchanged, without logging.
                error = ex.Message;
                return null;
                }
            finally
                {
                // A store left open by a failed read is closed too.
                dummyTSEStore?.Close();
                }
            }

        /// <summary>
        /// Initializes connection to the external TSE.
        /// </summary>
        /// <remarks>
        /// This function is separated from the constructor because the external device may need some time to start/wake up.
        /// </remarks>
        /// <param name="mountPoint">Path to the TSE.
        /// Value null or string.empty is only allowed if the TSE is accessed directly.</param>
        /// <param name="cardNeedsRemount">True if card needs remounting.</param>
        /// <param name="error">Error message or null if successful.</param>
        internal TSE_Base.TSEErrorEnum Initialize(string mountPoint, out bool cardNeedsRemount, out string error)
            {
            // The route is chosen anew on each call. The same instance can therefore move between
            // direct and printer access when Initialize is called again with a different mount
            // point.
            if ((!string.IsNullOrEmpty(mountPoint)) && (IsIPAddress(mountPoint)))
                {
                m_ConnectionType = ConnectionTypeEnum.Printer;
                }
            else
                {
                m_ConnectionType = ConnectionTypeEnum.Direct;
                }

            // A store from an earlier Initialize is closed first, also when switching to printer
            // mode. This keeps m_TSEStore null in printer mode and avoids two stores being open at
            // once when re-initializing directly.
            if (m_TSEStore != null)
                {
                m_TSEStore.Close();
                m_TSEStore = null;
                }


            switch (m_ConnectionType)
                {
                // Default also covers Undefined, but m_ConnectionType was just set to Direct or
                // Printer above, so only those two arms are reached here.
                default:
                case ConnectionTypeEnum.Direct:
                    // Opens a new store into m_TSEStore and reports the remount flag and error
                    // through the out parameters.
                    return Initialize_Direct(mountPoint, out cardNeedsRemount, out error);

                case ConnectionTypeEnum.Printer:
                    // The socket client makes its own connection and fills the same out
                    // parameters. Nothing is kept in m_TSEStore for this route.
                    return TSE_Epson_Socket.Instance.Initialize(mountPoint, out cardNeedsRemount, out error);
                }
            }

        /// <summary>
        /// Closes and removes connection to the TSE.
        /// </summary>
        /// <returns>True if executed sucessfully, false otherwise.</returns>
        internal bool Uninitialize()
            {
            // Uses the type recorded by the last Initialize. Before any Initialize, Undefined
            // takes the direct branch, which returns true because there is no store to close.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return Uninitialize_Direct();

                case ConnectionTypeEnum.Printer:
                    // Printer mode leaves closing the connection to the socket client; m_TSEStore
                    // is already null on this route.
                    return TSE_Epson_Socket.Instance.UninitializeTSE();
                }
            }

        #region Direct Access Functions
        /// <summary>
        /// Checks if a TSE is initialized and ready to use.
        /// </summary>
        /// <returns>Is true if initialized, false if there is a definite answer that tse is not initalized. null in case of errors.</returns>
        private bool? IsInitialized_Direct()
            {
            // A missing store means no answer can be obtained, so null is returned instead of
            // false. False is kept for a store that did answer with some other state.
            if (this.m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // Any initialization state other than TseInitInitialized gives false, so a device
                // that still needs setup reads as not initialized.
                return m_TSEStore.Info().InitializationState() == TSEInitializationState.TseInitInitialized;
                }
            catch (Exception ex)
                {
                // Exceptions are logged and folded into null, matching the "no definite answer"
                // meaning of the nullable result.
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.IsInitialized()");
                return null;
                }
            }
        #endregion

        #region Direct Access Functions
        /// <summary>
        /// Direct access version of the Initialize command.
        /// </summary>
        /// <remarks>
        /// This function is separated from the constructor because an external device may need some time to start/wake up.
        /// </remarks>
        /// <param name="mountPoint">Path to the TSE.</param>
        /// <param name="cardNeedsRemount">Outputs if a TSE remount is needed.</param>
        /// <param name="error">Outputs error message if failed.</param>
        private TSEErrorEnum Initialize_Direct(string mountPoint, out bool cardNeedsRemount, out string error)
            {
            try
                {
                // Same mount point rule as GetSerialWithoutSetup: empty lets the factory choose
                // the device, and a path is passed as a Java file. The store is kept in m_TSEStore
                // and used by later *_Direct calls until Uninitialize or the next Initialize
                // closes it.
                if (String.IsNullOrEmpty(mountPoint))
                    {
                    m_TSEStore = TSEStoreFactory.CreateTSEStore(Android.App.Application.Context);
                    }
                else
                    {
                    m_TSEStore = TSEStoreFactory.CreateTSEStore(Android.App.Application.Context, new Java.IO.File(mountPoint));
                    }

                // Success here only means the store object could be created. Whether the device
                // itself has been set up is reported separately by IsInitialized.
                cardNeedsRemount = false;
                error = null;

                return TSEErrorEnum.NoError;
                }
            catch (TSENeedsRemountException)
                {
                // The remount case is the only one that sets cardNeedsRemount. Its return code is
                // UnknownError, so callers must read the flag to tell it apart from other unknown
                // failures.
                cardNeedsRemount = true;
                error = TranslationResources.AppResources.die_tse_muss_neu_gemountet_werden;
                return TSEErrorEnum.UnknownError;
                }
            catch (TSEException ex)
                {
                cardNeedsRemount = false;
                error = GetErrorDescription(ex.TSEError);
                // Library errors are mapped to the app's enum. ConvertError also writes a debug
                // log entry for any value other than no-error.
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                cardNeedsRemount = false;
                // Other exceptions are logged and reported as UnknownError with the exception
                // text. Initialize cleared m_TSEStore before calling, so a failed creation leaves
                // it null.
                Logwriter.WriteLog(ex.Message, "(Android)ObjMng_TSE_Epson.Initialize");
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Uninitialize the TSE.
        /// </summary>
        /// <returns>True if successfull, false otherwise.</returns>
        private bool Uninitialize_Direct()
            {
            try
                {
                // Closing is skipped when nothing is open, so calling this twice, or before
                // Initialize, still returns true.
                if (m_TSEStore != null)
                    {
                    m_TSEStore.Close();
                    // Cleared after the close so that later *_Direct calls find no store and
                    // report NotInitialized or null instead of using a closed store.
                    m_TSEStore = null;
                    }

                return true;
                }
            catch (TSEException ex)
                {
                // A failed close is logged and reported as false. The assignment to null is then
                // not reached, so m_TSEStore keeps the store object whose close threw.
                Logwriter.WriteLog(GetErrorDescription(ex.TSEError), "(Android)ObjMng_TSE_Epson.Uninitialize");
                return false;
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "(Android)ObjMng_TSE_Epson.Uninitialize");
                return false;
                }
            }

        /// <summary>
        /// Runs the self test of the TSE.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="error">Static error reason. English.</param>
        internal TSEErrorEnum RunSelfTest_Direct(string cashRegisterID, out string error)
            {
            // As in the other device operations below, a missing store is reported as
            // NotInitialized with a fixed English text, and nothing is sent to the library.
            if (m_TSEStore == null)
                {
                error = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // The cash register ID is handed to the library's self-test unchanged. Library
                // failures such as a failed self-test arrive as TSEException and are mapped below.
                m_TSEStore.Tse_runSelfTest(cashRegisterID);
                error = null;
                return TSEErrorEnum.NoError;
                }
            catch (TSEException ex)
                {
                error = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.RunSelfTest");
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Set the time of a directly-attached TSE to a given time.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="timestamp">Given time.</param>
        /// <param name="error">Static error reason. English.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum SetTime_Direct(long timestamp, out string error)
            {
            if (m_TSEStore == null)
                {
                error = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // The seconds count is passed as a Java BigInteger built from its decimal text;
                // for example, 100 becomes BigInteger("100"). SetTime supplies the value as whole
                // seconds since the Unix epoch via GetTSETime.
                m_TSEStore.Tse_updateTime(new Java.Math.BigInteger(timestamp.ToString()));
                error = null;
                return TSEErrorEnum.NoError;
                }
            catch (TSEException ex)
                {
                // Library errors are reported both as English text and as the mapped enum, so
                // callers can log one and branch on the other.
                error = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.SetTime");
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Authenticates the given user with the given PIN.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="id">User to login.</param>
        /// <param name="pin">User PIN.</param>
        /// <param name="pinWrong">Set/get: pin wrong.</param>
        /// <param name="pinTriesLeft">Set/get: pin tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum LoginUser_Direct(Com.Epson.Epsontse.TSEUserId id, string pin, out string errorMessage,
            out bool pinWrong, out int? pinTriesLeft)
            {

            // The store check comes before the PIN check, so an uninitialized store reports
            // NotInitialized even for an empty PIN.
            if (m_TSEStore == null)
                {
                errorMessage = "TSEStore not initialized.";
                pinWrong = false;
                pinTriesLeft = null;
                return TSEErrorEnum.NotInitialized;
                }

            // Prevents exceptions caused by null as password.
            if (string.IsNullOrEmpty(pin))
                {
                // An empty or null PIN is rejected without contacting the device. It is reported
                // as a wrong PIN with an unknown tries count and UnknownError rather than
                // AuthenticationFailed, and no login attempt is made.
                errorMessage = "PIN not given.";
                pinWrong = true;
                pinTriesLeft = null;
                return TSEErrorEnum.UnknownError;
                }

            try
                {
                // The library returns an int whose sign decides the outcome here. A negative value
                // counts as a successful login, and zero or more counts as the number of retries
                // left after a wrong PIN.
                int retriesLeft = m_TSEStore.User_login(id, pin);

                // Example: -1 gives NoError with pinTriesLeft null. A value of 2 gives
                // AuthenticationFailed, pinWrong true and pinTriesLeft 2. A value of 0 is still
                // treated as a wrong PIN, with 0 tries left.
                if (retriesLeft < 0)
                    {
                    pinWrong = false;
                    pinTriesLeft = null;
                    errorMessage = null;
                    return TSEErrorEnum.NoError;
                    }
                else
                    {
                    pinWrong = true;
                    pinTriesLeft = retriesLeft;
                    errorMessage = "Wrong Pin";
                    return TSEErrorEnum.AuthenticationFailed;
                    }
                }
            catch (TSEException ex)
                {
                TSEError tseError = ex.TSEError;
                errorMessage = GetErrorDescription(tseError);

                // Only the authentication-failed error marks the PIN as wrong. A blocked PIN or
                // any other library error reports pinWrong false, and the tries count is not known
                // on this path.
                if (ex.TSEError == TSEError.TseErrorAuthenticationFailed)
                    {
                    pinWrong = true;
                    }
                else
                    {
                    pinWrong = false;
                    }

                pinTriesLeft = null;
                return ConvertError(tseError);
                }
            catch (Exception ex)
                {
                // Unexpected exceptions are logged and reported as UnknownError without marking
                // the PIN wrong.
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.LoginUser");
                pinWrong = false;
                pinTriesLeft = null;
                errorMessage = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Lets the given user logout.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="id">UserID.</param>
        /// <param name="errorMessage">Outputs error message.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum LogoutUser_Direct(TSEUserId id, out string errorMessage)
            {
            if (m_TSEStore == null)
                {
                errorMessage = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // Logs out the given library user ID on the open store; LogoutUser passes the ID
                // converted from the app's user enum.
                m_TSEStore.User_logout(id);
                errorMessage = null;
                return TSEErrorEnum.NoError;
                }
            catch (TSEException ex)
                {
                // A library refusal, for example a user who is not logged in, is returned as its
                // mapped enum together with its English text.
                errorMessage = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.LogoutUser");
                errorMessage = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Unblocks the given user with a given puk and a given new pin.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="userID">UserID.</param>
        /// <param name="puk">Puk.</param>
        /// <param name="newPin">New pin for user.</param>
        /// <param name="errorMessage">Set/get: error message.</param>
        /// <param name="triesLeft">Number of tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum UnblockUser_Direct(Com.Epson.Epsontse.TSEUserId userID, string puk, string newPin, out string errorMessage, out int? triesLeft)
            {
            // Only the store is checked first; the PUK and new PIN go to the library as given,
            // including null or empty values.
            if (m_TSEStore == null)
                {
                errorMessage = "TSE not initialized";
                triesLeft = null;
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // Same sign rule as login: a negative result means the user was unblocked, and
                // zero or more is the count of PUK attempts left. For example, 0 gives
                // AuthenticationFailed with triesLeft 0.
                int retriesLeft = m_TSEStore.User_unblock(userID, puk, newPin);

                if (retriesLeft < 0)
                    {
                    errorMessage = null;
                    triesLeft = null;
                    return TSEErrorEnum.NoError;
                    }
                else
                    {
                    errorMessage = "Wrong Puk.";
                    triesLeft = retriesLeft;
                    return TSEErrorEnum.AuthenticationFailed;
                    }
                }
            catch (TSEException ex)
                {
                // On a library error the remaining attempts are unknown, so triesLeft is null
                // rather than a count.
                errorMessage = GetErrorDescription(ex.TSEError);
                triesLeft = null;
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.UnblockUser");
                errorMessage = ex.Message;
                triesLeft = null;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Changes PIN of the given user to a new PIN.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="userID">UserID.</param>
        /// <param name="oldPin">Current value of the PIN. Only works if user is logged out.</param>
        /// <param name="newPin">New PIN to set.</param>
        /// <param name="errorMessage">Set/get: error message.</param>
        /// <param name="pinTriesLeft">Set/get: pins tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum ChangeUserPIN_Direct(Com.Epson.Epsontse.TSEUserId userID, string oldPin, string newPin, out string errorMessage, out int? pinTriesLeft)
            {
            if (m_TSEStore == null)
                {
                errorMessage = "TSEStore not initialized.";
                pinTriesLeft = null;
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // The library returns a negative value on success and otherwise the remaining PIN
                // attempts. For example, 1 yields AuthenticationFailed with pinTriesLeft 1 and the
                // text "Wrong Pin".
                int retriesLeft = m_TSEStore.User_change_pin(userID, oldPin, newPin);

                if (retriesLeft < 0)
                    {
                    errorMessage = null;
                    pinTriesLeft = null;
                    return TSEErrorEnum.NoError;
                    }
                else
                    {
                    errorMessage = "Wrong Pin";
                    pinTriesLeft = retriesLeft;
                    return TSEErrorEnum.AuthenticationFailed;
                    }
                }
            catch (TSEException ex)
                {
                // Library errors carry no attempt count, so pinTriesLeft is null here, as in the
                // catch-all branch below.
                errorMessage = GetErrorDescription(ex.TSEError);
                pinTriesLeft = null;
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Bribelix_Epson.ChangeUserPIN");
                errorMessage = ex.Message;
                pinTriesLeft = null;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Changes the PUK 
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="oldPuk">Current Puk.</param>
        /// <param name="newPuk">New Puk.</param>
        /// <param name="errorMessage">Set/get: error message.</param>
        /// <param name="triesLeft">Set/get: tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum ChangePUK_Direct(string oldPuk, string newPuk, out string errorMessage, out int? triesLeft)
            {
            if (m_TSEStore == null)
                {
                errorMessage = "TSE not initialized";
                triesLeft = null;
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // Same convention for the PUK change: a negative value means the PUK was changed,
                // and anything else is reported as the remaining attempts with
                // AuthenticationFailed.
                int retriesLeft = m_TSEStore.User_change_puk(oldPuk, newPuk);

                if (retriesLeft < 0)
                    {
                    errorMessage = null;
                    triesLeft = null;
                    return TSEErrorEnum.NoError;
                    }
                else
                    {
                    errorMessage = "Wrong Puk.";
                    triesLeft = retriesLeft;
                    return TSEErrorEnum.AuthenticationFailed;
                    }
                }
            catch (TSEException ex)
                {
                errorMessage = GetErrorDescription(ex.TSEError);
                triesLeft = null;
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.ChangePUK");
                errorMessage = ex.Message;
                triesLeft = null;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Gets the open transactions on the device.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="openTransactions">Set/Get: open transactions.</param>
        /// <param name="error">Set/Get: error message.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum GetOpenTransactions_Direct(out List<long> openTransactions, out string error)
            {
            if (this.m_TSEStore == null)
                {
                openTransactions = null;
                // A null list, not an empty one, is the signal for failure in every error branch
                // of this method.
                error = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // Get open transactions.
                LongVector nativeList = this.m_TSEStore.Transaction_listStartedTransactions();

                // The list will be empty if no open transactions are listed (but transaction_listStartedTransactions will return not-null).
                if (nativeList == null || nativeList.IsEmpty)
                    {
                    // Both a null and an empty native list give an empty, non-null list with
                    // NoError. Callers therefore never need to read null as "no open
                    // transactions"; null always means the call failed.
                    openTransactions = new List<long>();
                    error = null;
                    return TSEErrorEnum.NoError;
                    }
                else
                    {
                    List<long> output = new List<long>();
                    // Elements come back as Java objects; each is cast to Java.Lang.Number and
                    // read as a long, keeping the native order. A native list holding 3 and 7
                    // gives the list [3, 7].
                    for (int i = 0; i < nativeList.Size(); i++)
                        {
                        Java.Lang.Object curObj = nativeList.Get(i);
                        output.Add(((Java.Lang.Number)curObj).LongValue());
                        }
                    openTransactions = output;
                    error = null;
                    return TSEErrorEnum.NoError;
                    }
                }
            catch (TSEException ex)
                {
                openTransactions = null;
                error = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                // Besides library errors, a failed cast of an element also lands here and is
                // reported as UnknownError with a null list.
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetOpenTransactions");
                openTransactions = null;
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Start a transaction.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="processData">Data to be logged.</param>
        /// <param name="processType">Log type.</param>
        /// <returns>StartTransactionResult.</returns>
        internal StartTransactionResult_Epson StartTransaction_Direct(string cashRegisterID, byte[] processData, string processType, string publicKey)
            {
            if (m_TSEStore == null)
                {
                // Without a store only Result is set; every other field of the returned object
                // keeps its default value.
                StartTransactionResult_Epson noinit = new StartTransactionResult_Epson();
                noinit.Result = TSEErrorEnum.NotInitialized;
                return noinit;
                }

            try
                {
                // A null payload is replaced by a zero-length array, so the library never receives
                // null process data.
                if (processData == null)
                    {
                    processData = new byte[0];
                    }

                // The response carries the transaction number that FinishTransaction_Direct later
                // needs to close this transaction.
                TSETransactionResponse response = m_TSEStore.Transaction_start(cashRegisterID, processData, processType);
                StartTransactionResult_Epson output = new StartTransactionResult_Epson();
                output.Result = TSEErrorEnum.NoError;
                // LogTime is read as seconds since the Unix epoch and turned into a UTC DateTime
                // by GetUTCDateTimeForEpsonLogtime.
                output.LogTime = GetUTCDateTimeForEpsonLogtime(response.LogTime());
                // The public key is not read from the device here; the caller's value is copied
                // into the result as given.
                output.PublicKeyB64 = publicKey;
                output.SerialNumber = response.SerialNumber();
                // Counters and the transaction number arrive as Java BigIntegers and are narrowed
                // to long with LongValue.
                output.SignatureCounter = response.SignatureCounter().LongValue();
                output.SignatureValue = response.Signature();
                output.TransactionNumber = response.TransactionNumber().LongValue();

                // Dispose is called only after every field has been copied, because each value
                // above is read from the response object. Nulling the local afterwards keeps later
                // code from touching the released object.
                response.Dispose();
                response = null;
                return output;
                }
            catch (TSEException ex)
                {
                // On a library error the result carries only the converted error code; no log
                // time, signature or transaction number is filled in.
                StartTransactionResult_Epson output = new StartTransactionResult_Epson();
                output.Result = ConvertError(ex.TSEError);
                return output;
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.StartTransaction");
                StartTransactionResult_Epson output = new StartTransactionResult_Epson();
                // Non-library exceptions are logged and give UnknownError with all other fields at
                // their defaults.
                output.Result = TSEErrorEnum.UnknownError;
                return output;
                }
            }

        /// <summary>
        /// Finishes the given transaction.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="transactionNumber">Transaction number.</param>
        /// <param name="processData">Transaction data.</param>
        /// <param name="processType">Type of Transaction.</param>
        /// <returns>FinishTransactionResult.</returns>
        internal FinishTransactionResult_Epson FinishTransaction_Direct(string cashRegisterID, long transactionNumber, byte[] processData, string processType)
            {
            if (m_TSEStore == null)
                {
                // As in StartTransaction_Direct, the missing-store result sets only Result.
                FinishTransactionResult_Epson noinit = new FinishTransactionResult_Epson();
                noinit.Result = TSEErrorEnum.NotInitialized;
                return noinit;
                }

            try
                {
                // The transaction number is converted to a Java BigInteger through its decimal
                // text; for example, 42 becomes BigInteger("42"). processData is passed as given,
                // and FinishTransaction always supplies a non-null array.
                TSETransactionResponse response = m_TSEStore.Transaction_finish(cashRegisterID,
                       new BigInteger(transactionNumber.ToString()), processData, processType);

                FinishTransactionResult_Epson output = new FinishTransactionResult_Epson();
                output.Result = TSEErrorEnum.NoError;
                output.LogTime = GetUTCDateTimeForEpsonLogtime(response.LogTime());
                output.SignatureCounter = response.SignatureCounter().LongValue();
                output.SignatureValue = response.Signature();

                // CashRegisterID is taken from the argument, not from the response. No transaction
                // number or serial number is copied into this result.
                output.CashRegisterID = cashRegisterID;

                response.Dispose();
                response = null;

                return output;
                }
            catch (TSEException ex)
                {
                FinishTransactionResult_Epson output = new FinishTransactionResult_Epson();
                // Failure paths set only Result, leaving the log time, signature and counter at
                // their defaults.
                output.Result = ConvertError(ex.TSEError);
                return output;
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.FinishTransaction");
                FinishTransactionResult_Epson output = new FinishTransactionResult_Epson();
                output.Result = TSEErrorEnum.UnknownError;
                return output;
                }
            }

        /// <summary>
        /// Registers a cash register.
        /// </summary>
        /// <param name="cashRegisterID">ID of the cash register.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum RegisterClient_Direct(string cashRegisterID, out string error)
            {
            if (this.m_TSEStore == null)
                {
                error = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // The ID is passed unchanged; any refusal by the library arrives as a TSEException
                // and is mapped through ConvertError.
                this.m_TSEStore.Tse_registerClient(cashRegisterID);
                error = null;
                return TSEErrorEnum.NoError;
                }
            catch (TSEException ex)
                {
                error = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.RegisterClient");
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Gets export data.
        /// </summary>
        /// <param name="fromUTC">Time (UTC).</param>
        /// <param name="toUTC">Time (UTC).</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="error">Set/Get: Error.</param>
        /// <param name="errorMessage">Set/Get: Error message in case of error.</param>
        /// <returns>The exportable data.</returns>
        internal byte[] GetExportData_Direct(long fromUTC, long toUTC, string cashRegisterID, out TSEErrorEnum error, out string errorMessage)
            {
            if (m_TSEStore == null)
                {
                errorMessage = "TSEStore not initialized.";
                // Without a store the method returns null with NotInitialized. A library failure
                // also returns null, so callers must read the error out parameters to tell the
                // cases apart.
                error = TSEErrorEnum.NotInitialized;
                return null;
                }

            try
                {
                // Collects the exported data delivered by the TSE API.
                CallBack_EpsonExport cb_Export = new CallBack_EpsonExport();

                // The bounds are seconds since the Unix epoch, passed as BigIntegers built from
                // decimal text. The callback's data is read right after this call returns, so all
                // chunks must have been delivered by then.
                m_TSEStore.Export_tar_filtered_time(
                    new Java.Math.BigInteger(fromUTC.ToString()),
                    new Java.Math.BigInteger(toUTC.ToString()),
                    cashRegisterID,
                    cb_Export);

                // Success is set before the bytes are inspected, so even an export that delivered
                // nothing reports NoError.
                errorMessage = null;
                error = TSEErrorEnum.NoError;

                if (cb_Export.BytesRead != null)
                    {
                    // BytesRead is created in the callback's constructor, so an export with no
                    // chunks gives a zero-length array rather than null.
                    return cb_Export.BytesRead.ToArray();
                    }
                else
                    {
                    return null;
                    }
                }
            catch (TSEException ex)
                {
                // A library error discards whatever chunks had already arrived; null is returned
                // together with the mapped code and its text.
                error = ConvertError(ex.TSEError);
                errorMessage = GetErrorDescription(ex.TSEError);
                return null;
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetExportData");
                error = TSEErrorEnum.UnknownError;
                errorMessage = ex.Message;
                return null;
                }
            }

        /// <summary>
        /// The TSE setup.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <param name="adminPuk">Admin puk.</param>
        /// <param name="adminPin">Admin pin.</param>
        /// <param name="timeAdminPin">Time admin pin.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="error">Reason for errors. In english.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum TSE_Setup_Direct(string adminPuk, string adminPin, string timeAdminPin, string cashRegisterID, out string error)
            {
            if (m_TSEStore == null)
                {
                error = "TSEStore not initialized.";
                return TSEErrorEnum.NotInitialized;
                }

            try
                {
                // The admin PUK, admin PIN, time admin PIN and cash register ID go to the
                // library's setup in a single call; nothing is cached in this class.
                m_TSEStore.Tse_setup(adminPuk, adminPin, timeAdminPin, cashRegisterID);

                error = null;
                return TSEErrorEnum.NoError;
                }
            catch (TSEException ex)
                {
                error = GetErrorDescription(ex.TSEError);
                return ConvertError(ex.TSEError);
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.TSE_Setup");
                error = ex.Message;
                return TSEErrorEnum.UnknownError;
                }
            }

        /// <summary>
        /// Gets the certificate.
        /// </summary>
        /// <returns>Certificate.</returns>
        internal byte[] GetCertificate_Direct()
            {
            // This method and the information getters below report failure only as null, or an
            // empty string for the form factor. The exception text goes to the log alone.
            if (m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // The library's certificate bytes are returned raw; GetCertificate Base64-encodes
                // them.
                return m_TSEStore.GetLogMessageCertificate();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetCertificate");
                return null;
                }
            }

        #region Information Getters

        /// <summary>
        /// Gets the time until the next self-test.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Time until next self-test in seconds.</returns>
        internal long? GetTimeUntilNextSelfTest_Direct()
            {
            // Info() is called on every request and nothing is cached in this class, so the
            // getters below each make their own library call.
            if (m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // The library value is returned as-is; the method contract describes it as
                // seconds.
                return m_TSEStore.Info().TimeUntilNextSelfTest();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetTimeUntilNextSelfTest");
                return null;
                }
            }

        /// <summary>
        /// Gets interval for time set.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Interval for time set.</returns>
        internal long? GetSetTimeInterval_Direct()
            {
            if (m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // The library's maximum time synchronization delay is what this class reports as
                // the set-time interval; GetSetTimeInterval uses it only on the direct path.
                return m_TSEStore.Info().MaxTimeSynchronizationDelay();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetSetTimeInterval");
                return null;
                }
            }

        /// <summary>
        /// Gets the number of created signatures.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Number of created signatures.</returns>
        internal long? GetCreatedSignaturesCount_Direct()
            {
            if (m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // The count is the library's value; on any exception null is returned, so null can
                // mean either no store or a failed read.
                return m_TSEStore.Info().CreatedSignatures();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetCreatedSignaturesCount");
                return null;
                }
            }

        /// <summary>
        /// Gets the maximum number of signatures.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>maximum number of signatures.</returns>
        internal long? GetMaxSignaturesCount_Direct()
            {
            if (m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // Combined with GetCreatedSignaturesCount_Direct, this gives the remaining
                // signatures; for example, a maximum of 1000 with 250 created leaves 750.
                return m_TSEStore.Info().MaxSignatures();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetMaxSignaturesCount");
                return null;
                }
            }

        /// <summary>
        /// Gets the Form factor of the device.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Form factor.</returns>
        internal string GetFormFactor_Direct()
            {
            if (this.m_TSEStore == null)
                {
                // The form factor is the only getter here that falls back to an empty string
                // instead of null, both without a store and on error.
                return System.String.Empty;
                }

            try
                {
                return this.m_TSEStore.Info().FormFactor();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetFormFactor");
                return System.String.Empty;
                }
            }

        /// <summary>
        /// Gets the serial number of the TSE.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>The serial number.</returns>
        internal byte[] GetSerialNumber_Direct()
            {
            if (this.m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // Raw serial bytes are returned; GetSerialNumber Base64-encodes them and turns
                // null or empty bytes into an empty string.
                return m_TSEStore.Info().TseSerialNumber();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetSerialNumber");
                return null;
                }
            }

        /// <summary>
        /// Gets the public key.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Public key.</returns>
        internal byte[] GetPublicKey_Direct()
            {
            if (this.m_TSEStore == null)
                {
                return null;
                }

            try
                {
                // Raw public key bytes are returned; GetPublicKey applies the same Base64 and
                // empty-string rule as the serial number.
                return this.m_TSEStore.Info().TsePublicKey();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetPublicKey");
                return null;
                }
            }

        /// <summary>
        /// Gets the signature algorithm.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Signature algorithm.</returns>
        internal string GetAlgorithm_Direct()
            {
            try
                {
                // SignatureAlgorithm is static on TSEStore, so this getter never checks m_TSEStore
                // and works even before Initialize.
                return TSEStore.SignatureAlgorithm();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetAlgorithm");
                return null;
                }
            }

        /// <summary>
        /// Gets the log time format.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>Log time format.</returns>
        internal string GetLogTimeFormat_Direct()
            {
            try
                {
                // Also static: the log time format does not depend on an open store, so no
                // NotInitialized case exists here.
                return TSEStore.LogTimeFormat();
                }
            catch (Exception ex)
                {
                Logwriter.WriteLog(ex.Message, "TSE_Epson_Android.GetLogTimeFormat");
                return null;
                }
            }
        #endregion

        /// <summary>
        /// Resets the device to factory settings.
        /// </summary>
        /// <remarks>Direct access version.</remarks>
        /// <returns>True if executed successfully otherwise false.</returns>
        public bool FactoryReset_Direct()
            {
            try
                {
                // This method opens a store when none exists, using the application context alone
                // without a mount point. The new store stays in m_TSEStore afterwards and later
                // *_Direct calls use it.
                if (m_TSEStore == null)
                    {
                    m_TSEStore = TSEStoreFactory.CreateTSEStore(Android.App.Application.Context);
                    }

                m_TSEStore.Tse_factoryReset();

                return true;
                }
            catch (TSEException)
                {
                // Every failure, library or otherwise, is reduced to false; no error text leaves
                // this method.
                return false;
                }
            catch (Exception ex)
                {
                string error = ex.Message;
                return false;
                }
            }
        #endregion

        #region Indirect Access (Printer-Driver) Functions
        /// <summary>
        /// Checks if a TSE is initialized and ready to use.
        /// </summary>
        /// <returns>Is true if initialized, false if there is a definite answer that tse is not initalized. null in case of errors.</returns>
        internal bool? IsInitialized()
            {
            // Dispatches on the type set by the last Initialize. Undefined falls through default
            // into the direct branch, where a missing store gives null.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return IsInitialized_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.IsInitialized();
                }
            }
        #endregion

        #region General Business Functions
        /// <summary>
        /// The TSE setup.
        /// </summary>
        /// <param name="adminPuk">Admin puk.</param>
        /// <param name="adminPin">Admin pin.</param>
        /// <param name="timeAdminPin">Time admin pin.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="error">Reason for errors. Only in english.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum TSE_Setup(string adminPuk, string adminPin, string timeAdminPin, string cashRegisterID, out string error)
            {
            // The printer branch does not forward cashRegisterID; only the three credentials and a
            // fixed false flag go to the socket client.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return TSE_Setup_Direct(adminPuk, adminPin, timeAdminPin, cashRegisterID, out error);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.Setup(adminPuk, adminPin, timeAdminPin, false, out error);
                }
            }

        /// <summary>
        /// Sets up the epson TSE connection for a printer.
        /// </summary>
        /// <returns>True if successfull, false otherwise.</returns>
        internal bool SetUpForPrinter()
            {
            // Direct access has no printer to set up, so it reports false; only the printer route
            // can succeed.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return false;

                case ConnectionTypeEnum.Printer:
                    if (TSE_Epson_Socket.Instance.SetUpForPrinter())
                        {
                        return true;
                        }
                    return false;
                }
            }

        /// <summary>
        /// Authenticates the given user with the given PIN.
        /// </summary>
        /// <param name="user">User to login.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="pin">User PIN.</param>
        /// <param name="pinWrong">Input/Output: pin Wrong.</param>
        /// <param name="pinTriesLeft">Input/Output: pin tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum LoginUser(EpsonTSEValues.EpsonTSE_UserEnum user, string cashRegisterID, string pin, string secretKey, out string errorMessage,
            out bool pinWrong, out int? pinTriesLeft)
            {
            // The app user enum is converted to the library's TSEUserId only on the direct path.
            // The socket client takes the enum itself, together with the cash register ID and
            // secret key, which the direct path does not use.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert to internal format.
                    TSEUserId id = this.ConvertUser(user);
                    return LoginUser_Direct(id, pin, out errorMessage, out pinWrong, out pinTriesLeft);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.LoginUser(user, cashRegisterID, pin, secretKey, out errorMessage, out pinWrong, out pinTriesLeft);
                }
            }

        /// <summary>
        /// Lets the given user logout.
        /// </summary>
        /// <param name="user">User to logout.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <returns>True if successful, false otherwise.</returns>
        internal bool LogoutUser(EpsonTSEValues.EpsonTSE_UserEnum user, string cashRegisterID, out string errorMessage)
            {
            // Only success or failure is returned. On the direct path the TSEErrorEnum collapses
            // to true for NoError and false otherwise, with the text in errorMessage.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert to internal format.
                    TSEUserId id = this.ConvertUser(user);
                    TSEErrorEnum result = LogoutUser_Direct(id, out errorMessage);
                    return (result == TSEErrorEnum.NoError);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.LogoutUser(user, cashRegisterID, out errorMessage);
                }
            }

        /// <summary>
        /// Changes PIN of the given user to a new PIN.
        /// </summary>
        /// <param name="user">User to change PIN.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="oldPin">Current value of the PIN. Only works if user is logged out.</param>
        /// <param name="newPin">New PIN to set.</param>
        /// <param name="errorMessage">Set/Get: error message.</param>
        /// <param name="pinTriesLeft">Get/set: pin tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum ChangeUserPIN(EpsonTSEValues.EpsonTSE_UserEnum user, string cashRegisterID, string oldPin, string newPin, out string errorMessage,
            out int? pinTriesLeft)
            {
            // The cash register ID is used only by the printer branch; the direct branch passes
            // only the converted user and both PINs.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert to internal format.
                    TSEUserId id = this.ConvertUser(user);
                    return ChangeUserPIN_Direct(id, oldPin, newPin, out errorMessage, out pinTriesLeft);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.ChangeUserPIN(user, cashRegisterID, oldPin, newPin, out errorMessage, out pinTriesLeft);
                }
            }

        /// <summary>
        /// Unblocks the given user with a given puk and a given new pin.
        /// </summary>
        /// <param name="user">User for whom to unblock the pin.</param>
        /// <param name="puk">Puk.</param>
        /// <param name="newPin">New pin for user.</param>
        /// <param name="errorMessage">Set/Get: Error message.</param>
        /// <param name="triesLeft">Set/Get: Number of tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum UnblockUser(EpsonTSEValues.EpsonTSE_UserEnum user, string puk, string newPin, out string errorMessage, out int? triesLeft)
            {
            // Both branches take the app user enum; only the direct branch converts it, and the
            // printer branch adds a fixed false flag.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert to internal format.
                    TSEUserId id = this.ConvertUser(user);
                    return UnblockUser_Direct(id, puk, newPin, out errorMessage, out triesLeft);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.UnblockUser(user, puk, newPin, false, out errorMessage, out triesLeft);
                }
            }

        /// <summary>
        /// Changes the PUK 
        /// </summary>
        /// <param name="oldPuk">Current Puk.</param>
        /// <param name="newPuk">New Puk.</param>
        /// <param name="errorMessage">Set/Get: error message.</param>
        /// <param name="triesLeft">Set/get: tries left.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum ChangePUK(string oldPuk, string newPuk, out string errorMessage, out int? triesLeft)
            {
            // The PUK is not tied to a user here, so no user conversion is needed on either route.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return ChangePUK_Direct(oldPuk, newPuk, out errorMessage, out triesLeft);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.ChangePuk(oldPuk, newPuk, false, out errorMessage, out triesLeft);
                }
            }

        /// <summary>
        /// Set the time of the TSE to a given time.
        /// </summary>
        /// <param name="timestampUTC">given time.</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="error">Reason for error.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum SetTime(DateTime timestampUTC, string cashRegisterID, out string error)
            {
            // The direct route turns the UTC DateTime into whole seconds since the Unix epoch
            // before the library call; a time 90.7 seconds after the epoch becomes 90. The printer
            // route hands over the DateTime itself with the cash register ID.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return SetTime_Direct(this.GetTSETime(timestampUTC), out error);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.SetTime(timestampUTC, cashRegisterID, false, out error);
                }
            }

        /// <summary>
        /// Runs the self test of the TSE.
        /// </summary>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <param name="error">Error message if failed.</param>
        /// <returns>The error message returned by the TSE.</returns>
        internal TSEErrorEnum RunSelfTest(string cashRegisterID, out string error)
            {
            // The printer self-test takes no cash register ID; only the direct route forwards it.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return RunSelfTest_Direct(cashRegisterID, out error);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.Selftest(false, out error);
                }
            }

        #region Information Getters
        /// <summary>
        /// Gets the time until the next self-test.
        /// </summary>
        /// <param name="readNew">If true, read value from device.</param>
        /// <returns>Time until next self-test in seconds.</returns>
        internal long? GetTimeUntilNextSelfTest(bool readNew)
            {
            // readNew affects only the printer route; the direct route calls the store on every
            // request.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetTimeUntilNextSelfTest_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetTimeUntilNextSelfTest(readNew);
                }
            }

        /// <summary>
        /// Gets interval for time set.
        /// </summary>
        /// <param name="notNeeded">Inverted "Loads".</param>
        /// <returns>Interval for time set.</returns>
        internal long? GetSetTimeInterval(out bool notNeeded)
            {
            // For printer access no interval is read: notNeeded is set true and null is returned.
            // The direct route reports notNeeded false and reads the store's maximum
            // synchronization delay, which may still be null without a store.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    notNeeded = false;
                    return GetSetTimeInterval_Direct();

                case ConnectionTypeEnum.Printer:
                    notNeeded = true;
                    return null;
                }
            }

        /// <summary>
        /// Gets the number of created signatures.
        /// </summary>
        /// <param name="readNew">If true, read value from device.</param>
        /// <returns>Number of created signatures.</returns>
        internal long? GetCreatedSignaturesCount(bool readNew)
            {
            // readNew is passed only to the socket client; the direct route ignores it.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetCreatedSignaturesCount_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetCreatedSignaturesCount(readNew);
                }
            }

        /// <summary>
        /// Gets the maximum number of signatures.
        /// </summary>
        /// <param name="readNew">If true, read value from device.</param>
        /// <returns>Maximum number of signatures</returns>
        internal long? GetMaxSignaturesCount(bool readNew)
            {
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetMaxSignaturesCount_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetMaxSignaturesCount(readNew);
                }
            }

        /// <summary>
        /// Gets the Form factor of the device.
        /// </summary>
        /// <returns>Form factor.</returns>
        internal string GetFormFactor()
            {
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetFormFactor_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetFormFactor();
                }
            }

        /// <summary>
        /// Gets the serial number of the TSE.
        /// </summary>
        /// <param name="readNew">If true, read new value from device.</param>
        /// <returns>The serial number.</returns>
        internal string GetSerialNumber(bool readNew)
            {
            // The direct route Base64-encodes the raw serial bytes and turns null or zero-length
            // bytes into an empty string, so a failed read and an empty serial look the same to
            // the caller.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    byte[] data_d = GetSerialNumber_Direct();
                    if (data_d == null || data_d.Length == 0)
                        {
                        return string.Empty;
                        }
                    else
                        {
                        return System.Convert.ToBase64String(data_d);
                        }

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetSerialNumber(readNew);
                }
            }

        /// <summary>
        /// Gets the public key as string.
        /// </summary>
        /// <param name="readNew">If true, read new value from device.</param>
        /// <returns>Public key as string.</returns>
        internal string GetPublicKey(bool readNew)
            {
            // Same encoding rule as the serial number: null or zero-length key bytes give an empty
            // string, and anything else is returned as Base64.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    byte[] data_d = GetPublicKey_Direct();
                    if (data_d == null || data_d.Length == 0)
                        {
                        return string.Empty;
                        }
                    else
                        {
                        return System.Convert.ToBase64String(data_d);
                        }

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetPublicKey(readNew);
                }
            }

        /// <summary>
        /// Gets the signature algorithm.
        /// </summary>
        /// <param name="readNew">If true, read new value from device.</param>
        /// <returns>Algorithm. Unencoded, e.g. AES/JWS/ES256.</returns>
        internal string GetAlgorithm(bool readNew)
            {
            // The direct result comes from a static library call, so this works on that route even
            // before Initialize.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetAlgorithm_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetAlgorithm(readNew);
                }
            }

        /// <summary>
        /// Gets the log time format.
        /// </summary>
        /// <param name="readNew">If true, read new value from device.</param>
        /// <returns>Log time format.</returns>
        internal string GetLogTimeFormat(bool readNew)
            {
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetLogTimeFormat_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetLogTimeFormat(readNew);
                }
            }

        /// <summary>
        /// Gets the certificate.
        /// </summary>
        /// <returns>Certificate.</returns>
        internal string GetCertificate()
            {
            // Certificate bytes are Base64-encoded on the direct route, and empty or null bytes
            // give an empty string. The printer route asks the socket client with a fixed false
            // and returns its string as-is.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    byte[] data_d = GetCertificate_Direct();
                    if (data_d == null || data_d.Length == 0)
                        {
                        return string.Empty;
                        }
                    else
                        {
                        return System.Convert.ToBase64String(data_d);
                        }

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.GetLogMessageCertificate(false);
                }
            }
        #endregion

        /// <summary>
        /// Registers a cash register.
        /// </summary>
        /// <param name="cashRegisterID">ID of the cash register (Computer).</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum RegisterClient(string cashRegisterID, out string error)
            {
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // The cash register ID is passed unchanged on both routes; the printer route
                    // adds a fixed false flag.
                    return RegisterClient_Direct(cashRegisterID, out error);

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.RegisterClient(cashRegisterID, false, out error);
                }
            }

        /// <summary>
        /// Starts a new transaction.
        /// </summary>
        /// <param name="cashRegisterID">ID of the cash register.</param>
        /// <param name="processData">Transaction data.</param>
        /// <param name="processType">Type of information in processData.</param>
        /// <returns>Result of StartTransaction.</returns>
        internal StartTransactionResult_Epson StartTransaction(string cashRegisterID, string processData, string processType, string publicKey)
            {
            // processData arrives as a string and is sent as UTF-8 bytes on the direct route. The
            // printer route passes the string itself and converts the socket reply into the same
            // result type, adding publicKey there as well.
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert string to byte[]
                    byte[] data;

                    if (!string.IsNullOrEmpty(processData))
                        {
                        // For example, "AB" becomes the two bytes 65 and 66; characters outside
                        // ASCII take several bytes each.
                        data = System.Text.Encoding.UTF8.GetBytes(processData);
                        }
                    else
                        {
                        // Null or empty data becomes a zero-length array, so
                        // StartTransaction_Direct never receives null from here.
                        data = System.Text.Encoding.UTF8.GetBytes(String.Empty);
                        }

                    return StartTransaction_Direct(cashRegisterID, data, processType, publicKey);

                case ConnectionTypeEnum.Printer:
                    JSONResultData_StartTransaction result = TSE_Epson_Socket.Instance.StartTransaction(cashRegisterID, processData, processType);

                    // The socket reply is turned into the same StartTransactionResult_Epson type
                    // the direct route builds, so callers handle one result type for both routes.
                    return TSE_Epson_Socket.Instance.ConvertStartTransactionResult(result, publicKey);
                }
            }

        /// <summary>
        /// Converts the given user enum value into an epson user ID value.
        /// </summary>
        /// <param name="user">User enum.</param>
        /// <returns>User ID.</returns>
        private TSEUserId ConvertUser(EpsonTSEValues.EpsonTSE_UserEnum user)
            {
            // Any value without its own case, including Unauthenticated, maps to the
            // unauthenticated library user; only Admin and TimeAdmin map to their own IDs.
            switch (user)
                {
                default:
                case EpsonTSEValues.EpsonTSE_UserEnum.Unauthenticated:
                    return TSEUserId.TseUserUnauthenticated;

                case EpsonTSEValues.EpsonTSE_UserEnum.Admin:
                    return TSEUserId.TseUserAdmin;

                case EpsonTSEValues.EpsonTSE_UserEnum.TimeAdmin:
                    return TSEUserId.TseUserTimeAdmin;
                }
            }

        /// <summary>
        /// Turns a TSE log time, counted in seconds from 1970-01-01 UTC, into a UTC DateTime; 86400
        /// gives exactly one day after that point. The BigInteger is narrowed to long with
        /// LongValue first.
        /// </summary>
        private DateTime GetUTCDateTimeForEpsonLogtime(BigInteger time)
            {
            DateTime zeroTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return zeroTime.AddSeconds(time.LongValue());
            }

        /// <summary>
        /// Finishes a transaction.
        /// </summary>
        /// <param name="cashRegisterID">Serial number of the cash register.</param>
        /// <param name="transactionNumber">Number of the transaction.</param>
        /// <param name="processData">The data of the transaction.</param>
        /// <param name="processType">Type name of the data.</param>
        /// <returns>FinishTransactionResult.</returns>
        internal FinishTransactionResult_Epson FinishTransaction(string cashRegisterID, long transactionNumber, string processData, TSETransactionProcessTypeEnum processType)
            {
            // The process type enum is turned into its string once, before the branch, so both
            // routes send the same text.
            string processtype_string = TSE_Base.GetTSEProcessTypeString(processType);

            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Convert string to byte[]
                    byte[] data;

                    // Same UTF-8 rule as StartTransaction: null or empty data becomes a
                    // zero-length array, so FinishTransaction_Direct never gets null.
                    if (!string.IsNullOrEmpty(processData))
                        {
                        data = System.Text.Encoding.UTF8.GetBytes(processData);
                        }
                    else
                        {
                        data = System.Text.Encoding.UTF8.GetBytes(string.Empty);
                        }

                    return FinishTransaction_Direct(cashRegisterID, transactionNumber, data, processtype_string);

                case ConnectionTypeEnum.Printer:
                    JSONResultData_FinishTransaction resultFinish = TSE_Epson_Socket.Instance.FinishTransaction(cashRegisterID, transactionNumber, processData, processtype_string);

                    // The conversion receives the cash register ID, the original string data and
                    // the enum process type alongside the socket reply.
                    return TSE_Epson_Socket.Instance.ConvertFinishTransactionResult(resultFinish, cashRegisterID, processData, processType);
                }
            }

        /// <summary>
        /// Authenticates the host at the printer.
        /// </summary>
        /// <param name="error">Set/Get: error message.</param>
        /// <returns>True if successfull, false otherwise.</returns>
        internal bool AuthenticateHost(out string error)
            {
            // Host authentication exists only on the printer route; direct access reports success
            // with no error and does nothing.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    error = null;
                    return true;

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.AuthenticateHost(false, out error);
                }
            }

        /// <summary>
        /// Deauthenticates host from printer.
        /// </summary>
        /// <param name="error">Set/Get: error message.</param>
        /// <returns>True if successfull, false otherwise.</returns>
        internal bool DeauthenticateHost(out string error)
            {
            // Mirrors AuthenticateHost: a no-op success on the direct route, and the socket client
            // on the printer route.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    error = null;
                    return true;

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.DeauthenticateHost(false, out error);
                }
            }

        /// <summary>
        /// Gets the open transactions on the device.
        /// </summary>
        /// <param name="openTransactions">Set/Get: Open transactions.</param>
        /// <param name="error">Set/Get: error message.</param>
        /// <returns>TSE error message.</returns>
        internal TSEErrorEnum GetOpenTransactions(out List<long> openTransactions, out string error)
            {
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return GetOpenTransactions_Direct(out openTransactions, out error);

                case ConnectionTypeEnum.Printer:
                    // Validate return data.
                    JSONResultData_GetStartedTransactionsList result = TSE_Epson_Socket.Instance.GetStartedTransactionsList();

                    // The socket reply is checked in two steps. No reply gives UnknownError with a
                    // fixed text; a reply without output gives its own result mapped through
                    // TSE_Epson.ConvertError, with a null list in both cases.
                    if (result == null)
                        {
                        openTransactions = null;
                        error = "No answer received.";
                        return TSEErrorEnum.UnknownError;
                        }
                    else if (result.Output == null)
                        {
                        openTransactions = null;
                        error = "Answer received, but no data.";
                        return TSE_Epson.ConvertError(result.ResultAsEnum);
                        }

                    // A missing or empty transaction array becomes an empty list, matching the
                    // direct route, where no open transactions also gives an empty list.
                    if (result.Output.Transactions == null || result.Output.Transactions.Length == 0)
                        {
                        openTransactions = new List<long>();
                        }
                    else
                        {
                        // The socket's transaction numbers are copied into a new list, so changes
                        // to the returned list do not reach the reply object.
                        openTransactions = new List<long>(result.Output.Transactions);
                        }

                    // The error text is copied from the reply's result string whatever the
                    // outcome, rather than set to null on success as on the direct route.
                    error = result.Result;

                    return TSE_Epson.ConvertError(result.ResultAsEnum);
                }
            }

        /// <summary>
        /// Gets export data.
        /// </summary>
        /// <param name="fromUTC">Time (UTC).</param>
        /// <param name="toUTC">Time (UTC).</param>
        /// <param name="cashRegisterID">Cash register ID.</param>
        /// <returns>The exportable data.</returns>
        internal EpsonTSE_ExportResult GetExportData(DateTime fromUTC, DateTime toUTC, string cashRegisterID)
            {
            switch (this.m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    // Both bounds are converted to whole seconds since the Unix epoch before the
                    // direct export. Success is true only for NoError, and FirstError carries the
                    // error text, which is null on success.
                    byte[] data = GetExportData_Direct(GetTSETime(fromUTC), GetTSETime(toUTC), cashRegisterID, out TSEErrorEnum error, out string errorMessage);

                    return new EpsonTSE_ExportResult()
                        {
                        ExportData = data,
                        Success = (error == TSEErrorEnum.NoError),
                        FirstError = errorMessage
                        };

                case ConnectionTypeEnum.Printer:
                    // The printer export takes only the time range; cashRegisterID is not passed
                    // on this route.
                    return TSE_Epson_Socket.Instance.GetExportDataForTime(fromUTC, toUTC);
                }
            }

        private long GetTSETime(DateTime utcTime)
            {
            // Counts seconds from 1970-01-01 by subtraction and truncates TotalSeconds toward
            // zero; a value 3600.9 seconds after that point gives 3600, and earlier times give
            // negative numbers.
            return (long)utcTime.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            }

        /// <summary>
        /// Registers a Secret for ClientBasedDisaster recovery.
        /// </summary>
        /// <param name="secretKey">Secret key.</param>
        /// <param name="error">Error message.</param>
        /// <returns>True if successfull, false otherwise.</returns>
        internal bool RegisterSecretKey(string secretKey, out string error)
            {
            // Secret keys are registered only on the printer route; the direct route accepts the
            // call as a success without storing the key.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    error = null;
                    return true;

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.RegisterSecretKey(secretKey, false, out error);
                }
            }

        /// <summary>
        /// Resets the device to factory settings.
        /// </summary>
        /// <returns>True if executed successfully otherwise false.</returns>
        public bool FactoryReset()
            {
            // The printer reset is left to the socket client; the direct reset may first open a
            // store, as FactoryReset_Direct does when none exists.
            switch (m_ConnectionType)
                {
                default:
                case ConnectionTypeEnum.Direct:
                    return FactoryReset_Direct();

                case ConnectionTypeEnum.Printer:
                    return TSE_Epson_Socket.Instance.FactoryReset();
                }
            }
        #endregion

        #region General Helper Functions
        /// <summary>
        /// Returns the error message from an epson TSE error value.
        /// </summary>
        /// <param name="error">Error enum value.</param>
        /// <returns>String depiction of the enum value.</returns>
        internal static String GetErrorDescription(TSEError error)
            {
            // Compares the value against the library's errors in turn and returns the text of the
            // first match. Anything not listed gives "Undefined Error". These texts become the
            // error messages handed out by the *_Direct methods and GetSerialWithoutSetup.
            if (error == TSEError.TseErrorAuthenticationFailed)
                {
                return "TSE Error Authentication Failed";
                }
            else if (error == TSEError.TseErrorAuthenticationPinBlocked)
                {
                return "TSE Error Authentication Pin Blocked";
                }
            else if (error == TSEError.TseErrorAuthenticationUserNotLoggedIn)
                {
                return "TSE Error Authentication user not logged in";
                }
            else if (error == TSEError.TseErrorCertificateExpired)
                {
                return "TSE Error Certificate expired";
                }
            else if (error == TSEError.TseErrorClientHasUnfinishedTransactions)
                {
                return "TSE Error Client has unfinished transactions";
                }
            else if (error == TSEError.TseErrorClientNotRegistered)
                {
                return "TSE Error Client Not Registered";
                }
            else if (error == TSEError.TseErrorCmdNotAllowed)
                {
                return "TSE Error Cmd Not Allowed";
                }
            else if (error == TSEError.TseErrorCmdNotFound)
                {
                return "TSE Error Cmd Not Found";
                }
            else if (error == TSEError.TseErrorExportFailed)
                {
                return "TSE Error Export Failed";
                }
            else if (error == TSEError.TseErrorExportNoDataAvailable)
                {
                return "TSE Error Export No Data Available";
                }
            else if (error == TSEError.TseErrorExportNoneInProgress)
                {
                return "TSE Error Export None In Progress";
                }
            else if (error == TSEError.TseErrorExportNotInitialized)
                {
                return "TSE Error Export Not Initialized";
                }
            else if (error == TSEError.TseErrorExportRetry)
                {
                return "TSE Error Export Retry";
                }
            else if (error == TSEError.TseErrorExportUnacknowledgedData)
                {
                return "TSE Error Export Unacknowledged Data";
                }
            else if (error == TSEError.TseErrorFirmwareUpdateNotApplied)
                {
                return "TSE Error Firmware Update Not Applied";
                }
            else if (error == TSEError.TseErrorFromCardFirst)
                {
                return "Tse Error From Card First";
                }
            else if (error == TSEError.TseErrorFromCardLast)
                {
                return "Tse Error From Card Last";
                }
            else if (error == TSEError.TseErrorFwuBaseFwError)
                {
                return "Tse Error Fwu Base Fw Error";
                }
            else if (error == TSEError.TseErrorFwuCspError)
                {
                return "Tse Error Fwu Csp Error";
                }
            else if (error == TSEError.TseErrorFwuDecryptionFailure)
                {
                return "Tse Error Fwu Decryption Failure";
                }
            else if (error == TSEError.TseErrorFwuDowngradeProhibited)
                {
                return "Tse Error Fwu Downgrade Prohibited";
                }
            else if (error == TSEError.TseErrorFwuFwextError)
                {
                return "Tse Error Fwu Fwext Error";
                }
            else if (error == TSEError.TseErrorFwuIntegrityFailure)
                {
                return "Tse Error Fwu Integrity Failure";
                }
            else if (error == TSEError.TseErrorFwuInternalError)
                {
                return "Tse Error Fwu Internal Error";
                }
            else if (error == TSEError.TseErrorFwuWrongFormat)
                {
                return "Tse Error Fwu Wrong Format";
                }
            else if (error == TSEError.TseErrorIncrementalExportInvalidState)
                {
                return "Tse Error Incremental Export Invalid State";
                }
            else if (error == TSEError.TseErrorIncrementalExportNoData)
                {
                return "Tse Error Incremental Export No Data";
                }
            else if (error == TSEError.TseErrorInvalidCmdSyntax)
                {
                return "Tse Error Invalid Cmd Syntax";
                }
            else if (error == TSEError.TseErrorInvalidParameter)
                {
                return "Tse Error Invalid Parameter";
                }
            else if (error == TSEError.TseErrorInvalidResponse)
                {
                return "Tse Error Invalid Response";
                }
            else if (error == TSEError.TseErrorIo)
                {
                return "Tse Error Io";
                }
            else if (error == TSEError.TseErrorMaxParallelTransactions)
                {
                return "Tse Error Max Parallel Transactions";
                }
            else if (error == TSEError.TseErrorMaxRegisteredClientsReached)
                {
                return "Tse Error Max Registered Clients Reached";
                }
            else if (error == TSEError.TseErrorNoerror)
                {
                // No-error has its own text, so the method can also be given a success value
                // without falling into the undefined case.
                return "No error";
                }
            else if (error == TSEError.TseErrorNoLastTransaction)
                {
                return "Tse Error No Last Transaction";
                }
            else if (error == TSEError.TseErrorNotAllowedExportInProgress)
                {
                return "Tse Error Not Allowed Export In Progress";
                }
            else if (error == TSEError.TseErrorNotAuthorized)
                {
                return "Tse Error Not Authorized";
                }
            else if (error == TSEError.TseErrorNotEnoughDataWritten)
                {
                return "Tse Error Not Enough Data Written";
                }
            else if (error == TSEError.TseErrorNoTimeSet)
                {
                return "Tse Error No Time Set";
                }
            else if (error == TSEError.TseErrorNoTransactionInProgress)
                {
                return "Tse Error No Transaction In Progress";
                }
            else if (error == TSEError.TseErrorNoWormCard)
                {
                return "Tse Error No Worm Card";
                }
            else if (error == TSEError.TseErrorOutofmem)
                {
                return "Tse Error Out of mem";
                }
            else if (error == TSEError.TseErrorPowerCycleDetected)
                {
                return "Tse Error Power Cycle Detected";
                }
            else if (error == TSEError.TseErrorResponseMissing)
                {
                return "Tse Error Response Missing";
                }
            else if (error == TSEError.TseErrorSelfTestFailedCsp)
                {
                return "Tse Error Self Test Failed Csp";
                }
            else if (error == TSEError.TseErrorSelfTestFailedFw)
                {
                return "Tse Error Self Test Failed Fw";
                }
            else if (error == TSEError.TseErrorSelfTestFailedRng)
                {
                return "Tse Error Self Test Failed Rng";
                }
            else if (error == TSEError.TseErrorSigError)
                {
                return "Tse Error Sig Error";
                }
            else if (error == TSEError.TseErrorStoreFull)
                {
                return "Tse Error Store Full";
                }
            else if (error == TSEError.TseErrorStoreFullInternal)
                {
                return "Tse Error Store Full Internal";
                }
            else if (error == TSEError.TseErrorThreadStartFailed)
                {
                return "Tse Error Thread Start Failed";
                }
            else if (error == TSEError.TseErrorTimeout)
                {
                return "Tse Error Timeout";
                }
            else if (error == TSEError.TseErrorTransactionNotStarted)
                {
                return "Tse Error Transaction Not Started";
                }
            else if (error == TSEError.TseErrorTransactionSignaturesExceeded)
                {
                return "Tse Error Transaction Signatures Exceeded";
                }
            else if (error == TSEError.TseErrorTseAlreadyInitialized)
                {
                return "Tse Error Tse Already Initialized";
                }
            else if (error == TSEError.TseErrorTseDecommissioned)
                {
                return "Tse Error Tse Decommissioned";
                }
            else if (error == TSEError.TseErrorTseHasUnfinishedTransactions)
                {
                return "Tse Error Tse Has Unfinished Transactions";
                }
            else if (error == TSEError.TseErrorTseInvalidParameter)
                {
                return "Tse Error Tse Invalid Parameter";
                }
            else if (error == TSEError.TseErrorTseNoResponseToFetch)
                {
                return "Tse Error Tse No Response To Fetch";
                }
            else if (error == TSEError.TseErrorTseNotInitialized)
                {
                return "Tse Error Tse Not Initialized";
                }
            else if (error == TSEError.TseErrorUnknown)
                {
                return "Tse Error Unknown";
                }
            else if (error == TSEError.TseErrorWrongLength)
                {
                return "Tse Error Wrong Length";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsActiveCtss)
                {
                return "Tse Error Wrong State Needs Active Ctss";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsActiveErs)
                {
                return "Tse Error Wrong State Needs Active Ers";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsPinChange)
                {
                return "Tse Error Wrong State Needs Pin Change";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsPukChange)
                {
                return "Tse Error Wrong State Needs Puk Change";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsSelfTest)
                {
                return "Tse Error Wrong State Needs Self Test";
                }
            else if (error == TSEError.TseErrorWrongStateNeedsSelfTestPassed)
                {
                return "Tse Error Wrong State Needs Self Test Passed";
                }
            else
                {
                // Fallback for library error values that have no case above.
                return "Undefined Error";
                }
            }

        private TSEErrorEnum ConvertError(TSEError error)
            {
            // Every non-success value is written to the debug TSE log before mapping, so each call
            // that passes a library error through here leaves a trace even where the caller
            // discards the text.
            if (error != TSEError.TseErrorNoerror) Logwriter.WriteDebugTSELog(GetErrorDescription(error), "ObjMng_TSE_Epson.ConvertError");
            if (error == TSEError.TseErrorAuthenticationFailed)
                {
                return TSEErrorEnum.AuthenticationFailed;
                }
            else if (error == TSEError.TseErrorAuthenticationPinBlocked)
                {
                return TSEErrorEnum.AuthenticationPinBlocked;
                }
            else if (error == TSEError.TseErrorAuthenticationUserNotLoggedIn)
                {
                return TSEErrorEnum.AuthenticationUserNotLoggedIn;
                }
            else if (error == TSEError.TseErrorCertificateExpired)
                {
                return TSEErrorEnum.CertificateExpired;
                }
            else if (error == TSEError.TseErrorClientHasUnfinishedTransactions)
                {
                return TSEErrorEnum.ClientHasUnfinishedTransactions;
                }
            else if (error == TSEError.TseErrorClientNotRegistered)
                {
                return TSEErrorEnum.ClientNotRegistered;
                }
            else if (error == TSEError.TseErrorCmdNotAllowed)
                {
                return TSEErrorEnum.CmdNotAllowed;
                }
            else if (error == TSEError.TseErrorCmdNotFound)
                {
                return TSEErrorEnum.CmdNotFound;
                }
            else if (error == TSEError.TseErrorExportFailed)
                {
                return TSEErrorEnum.ExportFailed;
                }
            else if (error == TSEError.TseErrorExportNoDataAvailable)
                {
                return TSEErrorEnum.ExportNoDataAvailable;
                }
            else if (error == TSEError.TseErrorExportNoneInProgress)
                {
                return TSEErrorEnum.ExportNoneInProgress;
                }
            else if (error == TSEError.TseErrorExportNotInitialized)
                {
                return TSEErrorEnum.ExportNotInitialized;
                }
            else if (error == TSEError.TseErrorExportRetry)
                {
                return TSEErrorEnum.ExportRetry;
                }
            else if (error == TSEError.TseErrorExportUnacknowledgedData)
                {
                return TSEErrorEnum.ExportUnacknowledgedData;
                }
            else if (error == TSEError.TseErrorFirmwareUpdateNotApplied)
                {
                return TSEErrorEnum.FirmwareUpdateNotApplied;
                }
            else if (error == TSEError.TseErrorFromCardFirst)
                {
                return TSEErrorEnum.FromCardFirst;
                }
            else if (error == TSEError.TseErrorFromCardLast)
                {
                return TSEErrorEnum.FromCardLast;
                }
            else if (error == TSEError.TseErrorFwuBaseFwError)
                {
                return TSEErrorEnum.FwuBaseFwError;
                }
            else if (error == TSEError.TseErrorFwuCspError)
                {
                return TSEErrorEnum.FwuCspError;
                }
            else if (error == TSEError.TseErrorFwuDecryptionFailure)
                {
                return TSEErrorEnum.FwuDecryptionFailure;
                }
            else if (error == TSEError.TseErrorFwuDowngradeProhibited)
                {
                return TSEErrorEnum.FwuDowngradeProhibited;
                }
            else if (error == TSEError.TseErrorFwuFwextError)
                {
                return TSEErrorEnum.FwuFWextError;
                }
            else if (error == TSEError.TseErrorFwuIntegrityFailure)
                {
                return TSEErrorEnum.FwuIntegrityFailure;
                }
            else if (error == TSEError.TseErrorFwuInternalError)
                {
                return TSEErrorEnum.FwuInternalError;
                }
            else if (error == TSEError.TseErrorFwuWrongFormat)
                {
                return TSEErrorEnum.FwuWrongFormat;
                }
            else if (error == TSEError.TseErrorIncrementalExportInvalidState)
                {
                return TSEErrorEnum.IncrementalExportInvalidState;
                }
            else if (error == TSEError.TseErrorIncrementalExportNoData)
                {
                // The incremental-export no-data error shares ExportNoDataAvailable with the plain
                // export case, so the two cannot be told apart from the enum alone.
                return TSEErrorEnum.ExportNoDataAvailable;
                }
            else if (error == TSEError.TseErrorInvalidCmdSyntax)
                {
                return TSEErrorEnum.InvalidCmdSyntax;
                }
            else if (error == TSEError.TseErrorInvalidParameter)
                {
                return TSEErrorEnum.InvalidParameter;
                }
            else if (error == TSEError.TseErrorInvalidResponse)
                {
                return TSEErrorEnum.InvalidResponse;
                }
            else if (error == TSEError.TseErrorIo)
                {
                return TSEErrorEnum.IO;
                }
            else if (error == TSEError.TseErrorMaxParallelTransactions)
                {
                return TSEErrorEnum.MaxParallelTransactions;
                }
            else if (error == TSEError.TseErrorMaxRegisteredClientsReached)
                {
                return TSEErrorEnum.MaxRegisteredClientsReached;
                }
            else if (error == TSEError.TseErrorNoerror)
                {
                // Success maps to NoError; it sits in the middle of the chain and is reached only
                // after the entries above it fail to match.
                return TSEErrorEnum.NoError;
                }
            else if (error == TSEError.TseErrorNoLastTransaction)
                {
                return TSEErrorEnum.NoLastTransaction;
                }
            else if (error == TSEError.TseErrorNotAllowedExportInProgress)
                {
                return TSEErrorEnum.NotAllowedExportInProgress;
                }
            else if (error == TSEError.TseErrorNotAuthorized)
                {
                return TSEErrorEnum.NotAuthorized;
                }
            else if (error == TSEError.TseErrorNotEnoughDataWritten)
                {
                return TSEErrorEnum.NotEnoughDataWritten;
                }
            else if (error == TSEError.TseErrorNoTimeSet)
                {
                return TSEErrorEnum.NoTimeSet;
                }
            else if (error == TSEError.TseErrorNoTransactionInProgress)
                {
                return TSEErrorEnum.NoTransactionInProgress;
                }
            else if (error == TSEError.TseErrorNoWormCard)
                {
                return TSEErrorEnum.NoWormCard;
                }
            else if (error == TSEError.TseErrorOutofmem)
                {
                return TSEErrorEnum.OutOfMemory;
                }
            else if (error == TSEError.TseErrorPowerCycleDetected)
                {
                return TSEErrorEnum.PowerCycleDetected;
                }
            else if (error == TSEError.TseErrorResponseMissing)
                {
                return TSEErrorEnum.ResponseMissing;
                }
            else if (error == TSEError.TseErrorSelfTestFailedCsp)
                {
                return TSEErrorEnum.SelfTestFailedCsp;
                }
            else if (error == TSEError.TseErrorSelfTestFailedFw)
                {
                return TSEErrorEnum.SelfTestFailedFw;
                }
            else if (error == TSEError.TseErrorSelfTestFailedRng)
                {
                return TSEErrorEnum.SelfTestFailedRng;
                }
            else if (error == TSEError.TseErrorSigError)
                {
                return TSEErrorEnum.SigError;
                }
            else if (error == TSEError.TseErrorStoreFull)
                {
                return TSEErrorEnum.StoreFull;
                }
            else if (error == TSEError.TseErrorStoreFullInternal)
                {
                return TSEErrorEnum.StoreFullInternal;
                }
            else if (error == TSEError.TseErrorThreadStartFailed)
                {
                return TSEErrorEnum.ThreadStartFailed;
                }
            else if (error == TSEError.TseErrorTimeout)
                {
                return TSEErrorEnum.Timeout;
                }
            else if (error == TSEError.TseErrorTransactionNotStarted)
                {
                return TSEErrorEnum.TransactionNotStarted;
                }
            else if (error == TSEError.TseErrorTransactionSignaturesExceeded)
                {
                return TSEErrorEnum.TransactionSignaturesExceeded;
                }
            else if (error == TSEError.TseErrorTseAlreadyInitialized)
                {
                return TSEErrorEnum.TSEAlreadyInitialized;
                }
            else if (error == TSEError.TseErrorTseDecommissioned)
                {
                return TSEErrorEnum.TSEDecommissioned;
                }
            else if (error == TSEError.TseErrorTseHasUnfinishedTransactions)
                {
                return TSEErrorEnum.TSEHasUnfinishedTransactions;
                }
            else if (error == TSEError.TseErrorTseInvalidParameter)
                {
                return TSEErrorEnum.TSEInvalidParameter;
                }
            else if (error == TSEError.TseErrorTseNoResponseToFetch)
                {
                return TSEErrorEnum.TSENoResponseToFetch;
                }
            else if (error == TSEError.TseErrorTseNotInitialized)
                {
                // The library's not-initialized error maps to the same NotInitialized value the
                // *_Direct methods return when m_TSEStore is null.
                return TSEErrorEnum.NotInitialized;
                }
            else if (error == TSEError.TseErrorUnknown)
                {
                // The library's unknown error shares UnknownError with the catch-all branches for
                // non-library exceptions in this class.
                return TSEErrorEnum.UnknownError;
                }
            else if (error == TSEError.TseErrorWrongLength)
                {
                return TSEErrorEnum.WrongLength;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsActiveCtss)
                {
                return TSEErrorEnum.WrongStateNeedsActiveCTSS;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsActiveErs)
                {
                return TSEErrorEnum.WrongStateNeedsActiveERS;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsPinChange)
                {
                return TSEErrorEnum.WrongStateNeedsPINChange;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsPukChange)
                {
                return TSEErrorEnum.WrongStateNeedsPUKChange;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsSelfTest)
                {
                return TSEErrorEnum.WrongStateNeedsSelfTest;
                }
            else if (error == TSEError.TseErrorWrongStateNeedsSelfTestPassed)
                {
                return TSEErrorEnum.WrongStateNeedsSelfTestPassed;
                }
            else
                {
                // Library values without a mapping become Undefined, which stays distinct from
                // UnknownError.
                return TSEErrorEnum.Undefined;
                }
            }
        #endregion

        #region Helper Subclasses
        /// <summary>
        /// Object for communication with the Epson TSE-API.
        /// </summary>
        public class CallBack_EpsonExport : Java.Lang.Object, ITSEExportTarCallback
            {
            /// <summary>
            /// Gathers every chunk the library delivers, in arrival order, into one growing list;
            /// GetExportData_Direct turns it into an array after the export call.
            /// </summary>
            internal List<byte> BytesRead { get; set; }

            public CallBack_EpsonExport()
                {
                // The list is created here, so BytesRead is non-null from the start, and an export
                // that sends nothing yields an empty list.
                this.BytesRead = new List<byte>();
                }

            public int OnNewData(byte[] data)
                {
                // Called by the library for each data chunk, and a null chunk is skipped. For
                // chunks of 512 and 100 bytes, the list ends with 612 bytes, the second chunk
                // following the first.
                if (data != null)
                    {
                    BytesRead.AddRange(data);
                    }

                // Returns 0 for every chunk, whatever its size.
                return 0;
                }
            }

        /// <summary>
        /// Type of the connection to the TSE.
        /// </summary>
        private enum ConnectionTypeEnum
            {
            /// <summary>
            /// Field default before Initialize; every switch on the connection type sends this
            /// value through its default arm into the direct branch.
            /// </summary>
            Undefined = 0,

            /// <summary>
            /// Chosen by Initialize for an empty mount point or one that does not parse as an IP
            /// address; operations then use m_TSEStore.
            /// </summary>
            Direct = 1,

            /// <summary>
            /// Chosen by Initialize when the mount point parses as an IP address; m_TSEStore stays
            /// null, and calls go to TSE_Epson_Socket.
            /// </summary>
            Printer = 2
            }
        #endregion
        }
    }
