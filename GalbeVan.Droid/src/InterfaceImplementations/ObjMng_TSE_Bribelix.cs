/*
 * Wraps one WormStore handle from the Wormapi SDK behind a lazily created singleton, so the rest
 * of the app can set up the TSE, manage PINs and the PUK, sign transactions, export data and read
 * device information. Initialize creates the handle from a mount path or the default backend and
 * starts the keep-alive service. Uninitialize closes the handle and stops that service, while
 * FactoryReset can create a handle by itself. Most methods check m_WormStore first and return a
 * not-initialized code or a sentinel while it is null. An SDK WormException becomes a
 * TSE_Bribelix.WormError by casting its native code, and most other exceptions are logged and
 * mapped to Worm_E_DIVERSE_FEHLER or to a sentinel such as -1, null or an empty string.
 */
using Com.Solletro.Wormapi;
using GalbeVan.DSFinV_K.TSE;
using System;
using System.Collections.Generic;
using Android.App;
using Java.IO;

namespace GalbeVan.Droid.InterfaceImplementations
{
    /// <summary>
    /// SingletonClass zum Ausführen von Vorgängen auf der Bribelix-TSE.
    ///
    /// Da wir auf einem Android nur eine TSE im System haben, wird diese auf diese Weise Singleton ausgeführt.
    /// </summary>
    internal class ObjMng_TSE_Bribelix
    {
        #region Fields

        /// <summary>
        /// Holds the single instance handed out by Instance. It is created on first access and kept
        /// for the life of the process, so every caller shares the same m_WormStore.
        /// </summary>
        private static ObjMng_TSE_Bribelix s_Instance;
        /// <summary>
        /// The SDK handle that every device operation goes through. Null means "not initialized":
        /// Initialize and FactoryReset set it, and Initialize and Uninitialize close it and set it
        /// back to null. Nearly every method tests it before calling the SDK.
        /// </summary>
        private WormStore m_WormStore;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so Instance is the only way to obtain an object of this class.
        /// </summary>
        private ObjMng_TSE_Bribelix()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Geben Sie die Instanz auf der ObjMng_TSE_Bribelix-Klasse zurück.
        /// </summary>
        public static ObjMng_TSE_Bribelix Instance
        {
            // Creates the instance on the first read and returns that same object on every later
            // read. There is no locking here.
            get
            {
                // A null field means no instance has been created yet. After the first access this
                // branch is skipped.
                if (ObjMng_TSE_Bribelix.s_Instance == null)
                {
                    ObjMng_TSE_Bribelix.s_Instance = new ObjMng_TSE_Bribelix();
                }

                return ObjMng_TSE_Bribelix.s_Instance;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialisiert die TSE.
        /// </summary>
        /// <param name="mountPoint">Mount point of the WORM device. <para>Muss null sein, wenn WormStore-Backend verwendet.</para></param>
        /// <param name="wormCardNeedsRemount"><c>true</c> falls TSE-Unmount (<see cref="Uninitialize"/>) valide ist, <c>false</c> sonst.</param>
        /// <returns>Ergebnis a <see cref="TSE_Bribelix.WormError"/>.</returns>
        internal TSE_Bribelix.WormError Initialize(string mountPoint, out bool wormCardNeedsRemount)
        {
            // Closes and drops any earlier handle before creating a new one, so a repeated
            // Initialize does not leave two stores open. If the creation below then throws, the
            // field stays null and the other methods report Worm_E_NOT_INITIALIZED instead of
            // using a stale handle.
            if (this.m_WormStore != null)
            {
                this.m_WormStore.Close();
                this.m_WormStore = null;
            }

            try
            {
                // WormStore-Backend: https://downloads.bribelix.com/configuration-guide-bribelix-store-tse-speicher-f-r-kassensysteme-bribelix-eng,3604
                if (string.IsNullOrEmpty(mountPoint))
                {
                    // A null or empty mount path selects the default store backend, which is
                    // created from the application context alone. Any non-empty path is wrapped in
                    // a Java.IO.File and handed to the SDK as the device location.
                    this.m_WormStore = WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context);
                }
                else
                {
                    // USB-Stick direkt im Backend ansprechen.
                    this.m_WormStore = WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context, new Java.IO.File(mountPoint));
                }
            
                // Reached only after the store was created without an exception, so a failed
                // creation never starts the keep-alive service. Uninitialize, through
                // StopKeepAlive, is the counterpart that stops it.
                WormStoreAndroidCompat.StartKeepAliveService(Application.Context);

                // On success the remount flag is cleared and the SDK's no-error value is returned.
                // Every path through this method assigns the out flag.
                wormCardNeedsRemount = false;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormCardNeedsRemountException needsRemountException) // muss vor WormExceprion gefangen werden. WormCardNeedsRemountException ist vom Typ WormExceprion.
            {
                // The remount case is the only one that sets the flag to true. The returned code
                // is the generic Worm_E_DIVERSE_FEHLER, so callers have to read the flag, not the
                // code, to tell this case apart from other failures.
                wormCardNeedsRemount = true;
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
            catch (WormException wormException)
            {
                wormCardNeedsRemount = false;
                // SDK error codes are cast straight onto TSE_Bribelix.WormError, so that enum's
                // numeric values must stay equal to the SDK's native codes.
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                wormCardNeedsRemount = false;
                // Non-SDK failures are logged with the method name as the source. The caller only
                // receives the generic error code.
                Logwriter.WriteLog(exception.Message, nameof(ObjMng_TSE_Bribelix) + "." + nameof(Initialize));
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }


        /// <summary>
        /// Uninitializes the TSE.
        /// </summary>
        /// <returns></returns>
        internal bool Uninitialize()
        {
            // Returns true when no exception occurs, including when there was no handle at all.
            // This makes repeated calls to Uninitialize report success.
            try
            {
                // With no handle there is nothing to close, but the keep-alive service is still
                // stopped below.
                if (this.m_WormStore != null)
                {
                    // If Close throws, the field keeps the old handle, StopKeepAlive is skipped,
                    // and the method returns false.
                    this.m_WormStore.Close();
                    this.m_WormStore = null;
                }

                // StopKeepAlive discards its own exceptions, so this call cannot turn the result
                // into false.
                StopKeepAlive();

                return true;
            }
            catch (WormException wormException)
            {
                // The native SDK code is cast to the app enum and turned into readable text for
                // the log. The caller only receives false.
                Logwriter.WriteLog(TSE_Bribelix.GetErrorDescription((TSE_Bribelix.WormError)wormException.Error().SwigValue()), "TSE_Bribelix_Android.Uninitialize");
                return false;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.Uninitialize");
                return false;
            }
        }

        /// <summary>
        /// Get information if TSE is initialized.
        /// </summary>
        /// <returns>
        /// <c>true</c> if TSE is initialized, <c>false</c> if TSE isn't initialized and null if error occured.
        /// </returns>
        internal bool? IsInitialized()
        {
            // A missing handle gives null, not false. Callers can therefore tell "no store object"
            // apart from "store present but not initialized".
            if (this.m_WormStore == null)
            {
                return null;
            }

            try
            {
                // Queries the device state freshly on each call. Only WormInitInitialized counts
                // as true, and any other state the SDK reports gives false.
                return this.m_WormStore.Info().InitializationState() == WormInitializationState.WormInitInitialized;
            }
            catch (Exception exception)
            {
                // Any failure while querying, including an SDK exception, is logged and reported
                // as null, the same as a missing handle.
                Logwriter.WriteLog(exception.Message, "TSE_Swisbit_Android.IsInitialized()");
                return null;
            }
        }

        /// <summary>
        /// Stoppt den TSE-KeepAliveService (<see cref="WormStoreAndroidCompat.StartKeepAliveService(Application)"/>).
        /// <para>SOLL vor <see cref="Uninitialize"/> aufgerufen werden! Nur wenn das Plugin nicht mehr benötigt wird, z.B. App-Beenden.</para>
        /// </summary>
        internal void StopKeepAlive()
        {
            // Every exception from stopping the service is discarded, so this method never reports
            // or throws a failure to its caller.
            try
            {
                WormStoreAndroidCompat.StopKeepAliveService(Application.Context);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Führt das Commando TSE_SETUP aus/initialisiert die TSE.
        /// </summary>
        /// <param name="credentialSeed">          Anmeldeinformationen-Seed. </param>
        /// <param name="adminPuk">                Admin PUK.</param>
        /// <param name="adminPin">                Admin PIN.</param>
        /// <param name="timeAdminPin">            Zeit Admin PIN.</param>
        /// <param name="cashRegisterID">          Die Kassen-ID für welche die TSE mit der SPROC Datenbank synchronisiert wird.</param>
        /// <returns>
        /// The Result of the operation.
        /// </returns>
        internal TSE_Bribelix.WormError Worm_TSE_Setup(byte[] credentialSeed, byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin, String cashRegisterID)
        {
            // Without a handle the setup command is not attempted at all.
            if (m_WormStore == null)
            {
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // The credential seed, PUK, PINs and client ID are passed to the SDK unchanged. No
                // length or null checks happen here.
                m_WormStore.Tse_setup(credentialSeed, adminPuk, adminPin, timeAdminPin, cashRegisterID);
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                // SDK failures return the native code cast to the app enum and are not logged.
                // Only non-SDK exceptions are logged below.
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.Worm_TSE_Setup");
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }

        /// <summary>
        /// Anmeldung eines Benutzers bei der Worm-Memory.
        /// </summary>
        /// <param name="id">      Die id.</param>
        /// <param name="pin">     Die PIN.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="pinWrong">    (<c>true</c> falls Eingegebene PIN incorrect.)</param>
        /// <param name="pinTriesLeft">    (null falls pinWrong: false, sonst -1 >= x >= 2.)</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError LoginUser(TSE_Bribelix.WormUserId id, byte[] pin, out string errorMessage, out bool pinWrong, out int? pinTriesLeft)
        {
            // The handle is checked before the PIN. A missing handle therefore reports
            // Worm_E_NOT_INITIALIZED even when the PIN is also empty.
            if (this.m_WormStore == null)
            {
                errorMessage = "TSE not initialized";
                pinWrong = false;
                pinTriesLeft = null;
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            // A null or empty PIN is rejected here without calling the device. pinWrong is true
            // but pinTriesLeft stays null because no attempt count came back from the SDK.
            if (pin == null || pin.Length == 0)
            {
                errorMessage = "PIN not given.";
                pinWrong = true;
                pinTriesLeft = null;
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }

            try
            {
                // The app's user ID is translated to the SDK enum first. An ID that
                // ConvertWormUserID does not list is logged in as WormUserUnauthenticated.
                this.m_WormStore.User_login(ConvertWormUserID(id), pin);
                pinWrong = false;
                pinTriesLeft = null;
                // On success all three out values are cleared, so callers can test errorMessage
                // for null to detect success.
                errorMessage = null;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormAuthenticationFailedException wormAuthenticationFailedException)
            {
                // Authentication failures are handled in their own branch because only this
                // exception carries RemainingRetries. For example, a wrong PIN with two retries
                // left returns the native code, its description, pinWrong true and pinTriesLeft 2.
                var wormError = (TSE_Bribelix.WormError)wormAuthenticationFailedException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                pinTriesLeft = wormAuthenticationFailedException.RemainingRetries;
                pinWrong = true;
                return wormError;
            }
            catch (WormException wormException)
            {
                var wormError = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                // For other SDK errors, pinWrong is true only when the native code equals
                // Worm_E_WRONG_PIN, and no retry count is available.
                pinWrong = wormError == TSE_Bribelix.WormError.Worm_E_WRONG_PIN;
                pinTriesLeft = null;
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                return wormError;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.LoginUser");
                TSE_Bribelix.WormError wormError = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                pinWrong = false;
                pinTriesLeft = null;
                // Here the raw exception message is passed back instead of an error description,
                // and pinWrong stays false because the outcome of the PIN check is unknown.
                errorMessage = exception.Message;
                return wormError;
            }
        }


        /// <summary>
        /// Meldet einen Benutzer von der Worm-Memory ab.
        /// </summary>
        /// <param name="id">               Benutzer-ID.</param>
        /// <param name="errorMessage">     Error details.</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError LogoutUser(TSE_Bribelix.WormUserId id, out string errorMessage)
        {
            // Logout sets only errorMessage besides the return code. It has no PIN or retry
            // outputs.
            if (this.m_WormStore == null)
            {
                errorMessage = "TSE not initialized";
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // Uses the same user ID translation as LoginUser, so an unlisted ID logs out
                // WormUserUnauthenticated.
                this.m_WormStore.User_logout(ConvertWormUserID(id));
                errorMessage = null;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                TSE_Bribelix.WormError wormError = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                // The description comes from TSE_Bribelix.GetErrorDescription for the cast native
                // code. SDK failures are not logged here.
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                return wormError;
            }
            catch (Exception exception)
            {
                // Only non-SDK exceptions are logged. The caller also receives their raw message.
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.LogoutUser");
                TSE_Bribelix.WormError wormError = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                errorMessage = exception.Message;
                return wormError;
            }
        }


        /// <summary>
        /// Ändert die PIN des angegebenen Benutzers.
        /// </summary>
        /// <param name="userID">     Benutzer-ID.</param>
        /// <param name="oldPin">     Alte PIN.</param>
        /// <param name="newPin">     Neue PIN.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="pinTriesLeft">    (null falls pinWrong: false, sonst -1 >= x >= 2.)</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError ChangeUserPIN(TSE_Bribelix.WormUserId userID, byte[] oldPin, byte[] newPin, out string errorMessage, out int? pinTriesLeft)
        {
            // Unlike LoginUser, there is no local check for an empty old or new PIN. Both arrays
            // go to the SDK as they are.
            if (this.m_WormStore == null)
            {
                errorMessage = "TSE not initialized";
                pinTriesLeft = null;
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // Both PINs are passed unchanged. Any length or format rules for the new PIN are
                // left to the SDK.
                this.m_WormStore.User_change_pin(ConvertWormUserID(userID), oldPin, newPin);
                errorMessage = null;
                pinTriesLeft = null;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormAuthenticationFailedException wormAuthenticationFailedException)
            {
                var wormError = (TSE_Bribelix.WormError)wormAuthenticationFailedException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                // The retry count is reported only for authentication failures, for example when
                // the old PIN is wrong. In every other branch it is null.
                pinTriesLeft = wormAuthenticationFailedException.RemainingRetries;
                return wormError;
            }
            catch (WormException wormException)
            {
                var wormError = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                // Non-authentication SDK errors carry no retry information, so the count is
                // cleared.
                pinTriesLeft = null;
                return wormError;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.ChangeUserPIN");
                TSE_Bribelix.WormError wormError = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                errorMessage = exception.Message;
                pinTriesLeft = null;
                return wormError;
            }
        }


        /// <summary>
        /// Entsperrt die Benutzer-PIN im gesperrten Zustand.
        /// </summary>
        /// <param name="userID">  Benutzer-ID.</param>
        /// <param name="puk">     Benutzer Ersatz-PIN.</param>
        /// <param name="newPin">  Neue Benutzer-PIN.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="triesLeft">   Verbleibende Versuche.</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError UnblockUser(TSE_Bribelix.WormUserId userID, byte[] puk, byte[] newPin, out string errorMessage, out int? triesLeft)
        {
            // The same pattern as ChangeUserPIN, except that the PUK replaces the old PIN as the
            // credential being checked.
            if (this.m_WormStore == null)
            {
                errorMessage = "TSE not initialized";
                triesLeft = null;
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // The PUK and new PIN are passed unchanged. The user ID goes through
                // ConvertWormUserID like the other user operations.
                this.m_WormStore.User_unblock(ConvertWormUserID(userID), puk, newPin);
                errorMessage = null;
                triesLeft = null;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormAuthenticationFailedException wormAuthenticationFailedException)
            {
                var wormError = (TSE_Bribelix.WormError)wormAuthenticationFailedException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                // A wrong PUK reports the remaining PUK attempts through triesLeft. In every other
                // branch triesLeft is null.
                triesLeft = wormAuthenticationFailedException.RemainingRetries;
                return wormError;
            }
            catch (WormException wormException)
            {
                var wormError = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                triesLeft = null;
                return wormError;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.UnblockUser");
                TSE_Bribelix.WormError wormError = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                errorMessage = exception.Message;
                triesLeft = null;
                return wormError;
            }
        }


        /// <summary>
        /// Ändert die PUK.
        /// </summary>
        /// <param name="oldPuk">  Alte PUK.</param>
        /// <param name="newPuk">  Neue PUK.</param>
        /// <param name="errorMessage">Error message.</param>
        /// <param name="triesLeft">   Verbleibende Versuche.</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError ChangePUK(byte[] oldPuk, byte[] newPuk, out string errorMessage, out int? triesLeft)
        {
            // Takes no user ID. The SDK call receives only the old and new PUK.
            if (this.m_WormStore == null)
            {
                errorMessage = "TSE not initialized";
                triesLeft = null;
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                this.m_WormStore.User_change_puk(oldPuk, newPuk);
                errorMessage = null;
                triesLeft = null;
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormAuthenticationFailedException wormAuthenticationFailedException)
            {
                // Shares the retry handling of the other credential methods: only an
                // authentication failure fills triesLeft.
                var wormError = (TSE_Bribelix.WormError)wormAuthenticationFailedException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                triesLeft = wormAuthenticationFailedException.RemainingRetries;
                return wormError;
            }
            catch (WormException wormException)
            {
                var wormError = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                errorMessage = TSE_Bribelix.GetErrorDescription(wormError);
                triesLeft = null;
                return wormError;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.ChangePUK");
                TSE_Bribelix.WormError wormError = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                errorMessage = exception.Message;
                triesLeft = null;
                return wormError;
            }
        }


        /// <summary>
        /// Maps the app's user enum onto the SDK's enum member by member. For example,
        /// TSE_Bribelix.WormUserId.WormUserAdmin becomes WormUserId.WormUserAdmin.
        /// </summary>
        private WormUserId ConvertWormUserID(TSE_Bribelix.WormUserId id)
        {
            switch (id)
            {
                case TSE_Bribelix.WormUserId.WormUserUnauthenticated:
                    return WormUserId.WormUserUnauthenticated;
                case TSE_Bribelix.WormUserId.WormUserAdmin:
                    return WormUserId.WormUserAdmin;
                case TSE_Bribelix.WormUserId.WormUserTimeAdmin:
                    return WormUserId.WormUserTimeAdmin;
            }

            // Any value not matched above falls back to WormUserUnauthenticated and does not
            // throw, so an unexpected ID silently acts as the unauthenticated user.
            return WormUserId.WormUserUnauthenticated;
        }


        /// <summary>
        /// Setzt die TSE-Zeit.
        /// </summary>
        /// <param name="timestamp">Die Zeit in Sekunden seit 1970 (UTC).</param>
        /// <returns>
        /// Ergebnis a <see cref="TSE_Bribelix.WormError"/>.
        /// </returns>
        internal TSE_Bribelix.WormError SetTime(long timestamp)
        {
            // Without a handle the time is not set and Worm_E_NOT_INITIALIZED is returned.
            if (this.m_WormStore == null)
            {
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // The timestamp is passed to the SDK unchanged. Per the parameter doc it is
                // seconds since 1970, so 1,700,000,000 means late 2023.
                this.m_WormStore.Tse_updateTime(timestamp);
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                // SDK failures return the cast native code without logging.
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.SetTime");
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }

        /// <summary>
        /// Ausführen des Vorgangs "START_TRANSACTION"
        /// </summary>
        /// <param name="cashRegisterID">             Die Kassen-ID für welche die TSE mit der SPROC Datenbank synchronisiert wird.</param>
        /// <param name="processData">               Daten zur Verarbeitung eines Vorgangs.</param>
        /// <param name="processType">  Verarbeitungsart des Vorgangsaufrufs.</param>
        /// <returns>
        /// Result object.</returns>
        internal StartTransactionResult_Bribelix StartTransaction(String cashRegisterID, byte[] processData, String processType)
        {
            // When there is no handle, both error fields are filled with their not-initialized
            // values and all signature fields stay at their defaults.
            if (this.m_WormStore == null)
            {
                return new StartTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_NOT_INITIALIZED,
                    BribelixErrorCode = TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED,
                };
            }

            try
            {
                // A null payload is replaced with an empty array before the SDK call.
                // FinishTransaction does no such replacement.
                if (processData == null)
                {
                    processData = new byte[0];
                }
                // Starts a transaction for the given client ID. The SDK returns a response object
                // that holds the log time, serial number, counter, signature and transaction
                // number.
                WormTransactionResponse wormTransactionResponse = this.m_WormStore.Transaction_start(cashRegisterID, processData, processType);
                // All response values are copied into the result object before the response is
                // closed. The log time is converted through
                // TSE_Bribelix.GetUTCDateTimeForBribelixLogtime, and the transaction number
                // returned here is the one FinishTransaction later needs.
                var results = new StartTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_OK,
                    LogTime = TSE_Bribelix.GetUTCDateTimeForBribelixLogtime(wormTransactionResponse.LogTime()),
                    SerialNumber = wormTransactionResponse.SerialNumber(),
                    SignatureCounter = wormTransactionResponse.SignatureCounter(),
                    SignatureValue = wormTransactionResponse.Signature(),
                    TransactionNumber = wormTransactionResponse.TransactionNumber(),
                    BribelixErrorCode = TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR,
                };

                // Closes the native response only after every value has been read. This close is
                // reached only on the success path.
                wormTransactionResponse.Close();
                wormTransactionResponse = null;

                return results;
            }
            catch (WormException wormException)
            {
                // The same native code fills both the shared TSEErrorEnum, through ConvertError,
                // and the raw Bribelix code, so callers can use either one.
                return new StartTransactionResult_Bribelix
                {
                    Result = TSE_Bribelix.ConvertError((TSE_Bribelix.WormError)wormException.Error().SwigValue()),
                    BribelixErrorCode = (TSE_Bribelix.WormError)wormException.Error().SwigValue(),
                };
            }
            catch (Exception exception)
            {
                // Non-SDK failures map to TSE_ERROR_REQUEST_NOT_POSSIBLE in the shared enum and to
                // Worm_E_DIVERSE_FEHLER in the raw code.
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.StartTransaction");
                return new StartTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_REQUEST_NOT_POSSIBLE,
                    BribelixErrorCode = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER
                };
            }
        }


        /// <summary>
        /// Ausführen des Vorgangs "FINISH_TRANSACTION" 
        /// </summary>
        /// <param name="cashRegisterID">             Die Kassen-ID für welche die TSE mit der SPROC Datenbank synchronisiert wird.</param>
        /// <param name="transactionNumber">  Die Transaktionsnummer.</param>
        /// <param name="processData">               Daten zur Verarbeitung eines Vorgangs.</param>
        /// <param name="processType">  Verarbeitungsart des Vorgangsaufrufs.</param>
        /// <returns>
        /// Ergebnis of the operation.
        /// </returns>
        internal FinishTransactionResult_Bribelix FinishTransaction(String cashRegisterID, long transactionNumber, byte[] processData, string processType)
        {
            // Same not-initialized result as StartTransaction, with both error fields set.
            if (this.m_WormStore == null)
            {
                return new FinishTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_NOT_INITIALIZED,
                    BribelixErrorCode = TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED,
                };
            }

            try
            {
                // The finish result takes no serial number or transaction number from the response.
                // The caller already holds the transaction number it passed in.
                WormTransactionResponse wormTransactionResponse = this.m_WormStore.Transaction_finish(cashRegisterID, transactionNumber, processData, processType);
                // Copies the log time, signature counter and signature from the response. The
                // serial number and transaction number fields are not filled.
                var results = new FinishTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_OK,
                    LogTime = TSE_Bribelix.GetUTCDateTimeForBribelixLogtime(wormTransactionResponse.LogTime()),
                    SignatureCounter = wormTransactionResponse.SignatureCounter(),
                    SignatureValue = wormTransactionResponse.Signature(),
                    BribelixErrorCode = TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR,
                };

                // As in StartTransaction, the response is closed only after its values have been
                // copied.
                wormTransactionResponse.Close();
                wormTransactionResponse = null;

                return results;
            }
            catch (WormException wormException)
            {
                // Fills the shared result through ConvertError and keeps the raw native code, the
                // same mapping StartTransaction uses.
                return new FinishTransactionResult_Bribelix
                {
                    Result = TSE_Bribelix.ConvertError((TSE_Bribelix.WormError)wormException.Error().SwigValue()),
                    BribelixErrorCode = (TSE_Bribelix.WormError)wormException.Error().SwigValue()
                };
            }
            catch (Exception exception)
            {
                // Non-SDK failures get the same pair of codes as in StartTransaction.
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.FinishTransaction");
                return new FinishTransactionResult_Bribelix
                {
                    Result = TSE_Base.TSEErrorEnum.TSE_ERROR_REQUEST_NOT_POSSIBLE,
                    BribelixErrorCode = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER
                };
            }
        }


        /// <summary>
        /// Fragt gestartete Transaktionen ab.
        /// </summary>
        /// <param name="openTransactions">   Offene Transaktionen.</param>
        /// <returns>
        /// <see cref="TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR"/> falls erfolgreich, ansonsten Return-Fehler.
        /// </returns>
        internal TSE_Bribelix.WormError GetOpenTransactions(out long[] openTransactions)
        {
            // The out array is null on every failure path, including a missing handle.
            if (this.m_WormStore == null)
            {
                openTransactions = null;
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                // The SDK returns the numbers of transactions that were started and are still
                // listed by the device. The array is passed through without copying or filtering.
                openTransactions = this.m_WormStore.Transaction_listStartedTransactions();
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                openTransactions = null;
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetOpenTransactions");
                openTransactions = null;
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }


        /// <summary>
        /// Ruft die Exportdaten ab.
        /// </summary>
        /// <param name="fromUTC">            Von UTC.</param>
        /// <param name="toUTC">              Bis UTC.</param>
        /// <param name="cashRegisterID">             Die Kassen-ID für welche die TSE mit der SPROC Datenbank synchronisiert wird.</param>
        /// <param name="error">              [out] Fehler.</param>
        /// <returns>
        /// Die exportdaten.
        /// </returns>
        internal byte[] GetExportData(Int64 fromUTC, Int64 toUTC, String cashRegisterID, out TSE_Bribelix.WormError error)
        {
            // Without a handle, no export runs and the method returns null together with
            // Worm_E_NOT_INITIALIZED.
            if (this.m_WormStore == null)
            {
                error = TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
                return null;
            }

            try
            {
                // A new callback is created for each export, so bytes from an earlier export
                // cannot leak into this result.
                var callback = new CallBackBribelixExport();
                // Asks the SDK for a tar export filtered by the time range and client ID. The SDK
                // delivers the data in chunks through OnNewData. The buffer is read right after
                // this call returns, so all chunks must have arrived by then.
                this.m_WormStore.Export_tar_filtered_time(fromUTC, toUTC, cashRegisterID, callback);
                error = TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
                // Copies the collected bytes into one array in arrival order. For example, chunks
                // of 3 and 2 bytes give a 5-byte array. If no chunk arrives, the result is an
                // empty array, not null.
                return callback.BytesRead?.ToArray();
            }
            catch (WormException wormException)
            {
                error = (TSE_Bribelix.WormError)wormException.Error().SwigValue();
                return null;
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetExportData");
                error = TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
                return null;
            }
        }

        /// <summary>
        /// Erbt vom <see cref="Java.Lang.Object" /> über <see cref="WormExportTarCallback" />
        /// </summary>
        public class CallBackBribelixExport : WormExportTarCallback
        {
            /// <summary>
            /// Collects every chunk the export delivers. It is created in the constructor and never
            /// reset, so one callback object should serve only one export.
            /// </summary>
            internal List<byte> BytesRead { get; set; }

            public CallBackBribelixExport()
            {
                this.BytesRead = new List<byte>();
            }

            /// <summary>
            /// Appends each delivered chunk in order, skips a null chunk, and returns 0 for every
            /// call.
            /// </summary>
            public override int OnNewData(byte[] data)
            {
                if (data != null)
                {
                    BytesRead.AddRange(data);
                }

                return 0;
            }
        }


        /// <summary>
        /// Returns -1 when there is no handle or any query fails. Otherwise it returns the SDK's
        /// value unchanged, with no unit conversion.
        /// </summary>
        internal long GetTimeUntilNextSelfTest()
        {
            if (this.m_WormStore == null)
            {
                return -1;
            }

            try
            {
                return this.m_WormStore.Info().TimeUntilNextSelfTest();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetTimeUntilNextSelfTest");
                return -1;
            }
        }

        /// <summary>
        /// Reads the device's MaxTimeSynchronizationDelay, with the same -1 sentinel for a missing
        /// handle or a failure.
        /// </summary>
        internal long GetSetTimeInterval()
        {
            if (this.m_WormStore == null)
            {
                return -1;
            }

            try
            {
                return this.m_WormStore.Info().MaxTimeSynchronizationDelay();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetSetTimeInterval");
                return -1;
            }
        }

        /// <summary>
        /// Gets the created signatures count.
        /// </summary>
        internal long GetCreatedSignaturesCount()
        {
            // Uses the same -1 sentinel as the other info getters, so a caller comparing this
            // count with GetMaxSignaturesCount has to check both values for -1 first.
            if (this.m_WormStore == null)
            {
                return -1;
            }

            try
            {
                // Each info getter calls Info() again, so every call reads fresh device data.
                return this.m_WormStore.Info().CreatedSignatures();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetCreatedSignaturesCount");
                return -1;
            }
        }

        /// <summary>
        /// Gets the maximum signatures count.
        /// </summary>
        /// <returns></returns>
        internal long GetMaxSignaturesCount()
        {
            // Returns the SDK's maximum signature count unchanged, or -1 when there is no handle
            // or the query fails.
            if (this.m_WormStore == null)
            {
                return -1;
            }

            try
            {
                return this.m_WormStore.Info().MaxSignatures();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetMaxSignaturesCount");
                return -1;
            }
        }

        /// <summary>
        /// Unlike the byte-array getters, this one reports a missing handle or a failure as an
        /// empty string, not null.
        /// </summary>
        internal string GetFormFactor()
        {
            if (this.m_WormStore == null)
            {
                return string.Empty;
            }

            try
            {
                return this.m_WormStore.Info().FormFactor();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetFormFactor");
                return string.Empty;
            }
        }

        /// <summary>
        /// Get the TSE serial number.
        /// </summary>
        internal byte[] GetSerialNumber()
        {
            // Returns null when there is no handle or the query fails. Otherwise it returns the
            // raw serial bytes from the device info.
            if (this.m_WormStore == null)
            {
                return null;
            }

            try
            {
                return this.m_WormStore.Info().TseSerialNumber();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetSerialNumber");
                return null;
            }
        }

        /// <summary>
        /// Get the TSE public key.
        /// </summary>
        internal byte[] GetPublicKey()
        {
            // Same null handling as GetSerialNumber. The key bytes are returned as the SDK
            // provides them.
            if (this.m_WormStore == null)
            {
                return null;
            }

            try
            {
                return this.m_WormStore.Info().TsePublicKey();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetPublicKey");
                return null;
            }
        }


        /// <summary>
        /// Get the signature algorithm.
        /// </summary>
        internal string GetAlgorithm()
        {
            // Uses a static SDK member and does not check m_WormStore, so it can be called before
            // Initialize. It returns null only if that call throws.
            try
            {
                return Com.Solletro.Wormapi.WormStore.SignatureAlgorithm();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetAlgorithm");
                return null;
            }
        }

        /// <summary>
        /// Get the log time format.
        /// </summary>
        internal string GetLogTimeFormat()
        {
            // Also static and independent of the handle. It returns null on failure.
            try
            {
                return Com.Solletro.Wormapi.WormStore.LogTimeFormat();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetLogTimeFormat");
                return null;
            }
        }

        /// <summary>
        /// Reads the log-message certificate from the open store. It returns null when there is no
        /// handle or the call fails.
        /// </summary>
        internal byte[] GetCertificate()
        {
            if (this.m_WormStore == null)
            {
                return null;
            }

            try
            {
                return this.m_WormStore.GetLogMessageCertificate();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.GetCertificate");
                return null;
            }
        }

        /// <summary>
        /// Registriert einen Client mit der TSE.
        /// </summary>
        /// <param name="cashRegisterID">             Die Kassen-ID für welche die TSE mit der SPROC Datenbank synchronisiert wird.</param>
        /// <returns>
        /// Ergebnis of the operation.
        /// </returns>
        internal TSE_Bribelix.WormError RegisterClient(String cashRegisterID)
        {
            // Registers the given client ID with the TSE. Without a handle nothing is sent and
            // Worm_E_NOT_INITIALIZED is returned.
            if (this.m_WormStore == null)
            {
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                this.m_WormStore.Tse_registerClient(cashRegisterID);
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                // SDK failures return the cast native code without logging, like the other command
                // wrappers.
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.RegisterClient");
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }

        /// <summary>
        /// Runs the device self-test for the given client ID. The return value follows the same
        /// pattern as RegisterClient: not initialized, no error, the cast native code, or the
        /// generic error.
        /// </summary>
        internal TSE_Bribelix.WormError RunSelfTest(string cashRegisterID)
        {
            if (this.m_WormStore == null)
            {
                return TSE_Bribelix.WormError.Worm_E_NOT_INITIALIZED;
            }

            try
            {
                this.m_WormStore.Tse_runSelfTest(cashRegisterID);
                return TSE_Bribelix.WormError.Bribelix_ERROR_NO_ERROR;
            }
            catch (WormException wormException)
            {
                return (TSE_Bribelix.WormError)wormException.Error().SwigValue();
            }
            catch (Exception exception)
            {
                Logwriter.WriteLog(exception.Message, "TSE_Bribelix_Android.RunSelfTest");
                return TSE_Bribelix.WormError.Worm_E_DIVERSE_FEHLER;
            }
        }
        #endregion Methods

        /// <summary>
        /// Test method to factory reset
        /// https://github.com/bribelix-GmbH/BribelixWORMStoreBindingForAndroid/blob/master/WORMDemo_Android/src/com/SolleTro/WORMDemo/Activities/LoginActivity.java
        /// </summary>
        public bool FactoryReset()
        {
            // Unlike the other operations, a missing handle is not an error here. A
            // default-backend store is created on demand and then kept in m_WormStore after the
            // reset.
            try
            {
                // When the store is created here, no mount path is used and the keep-alive service
                // is not started, unlike in Initialize.
                if (this.m_WormStore == null)
                {
                    // WormStore-Backend: https://downloads.bribelix.com/configuration-guide-bribelix-store-tse-speicher-f-r-kassensysteme-bribelix-eng,3604
                    this.m_WormStore = Com.Solletro.Wormapi.WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context);
                }

                // Any exception from the reset, or from creating the store above, makes the method
                // return false. Neither error path writes to the log.
                this.m_WormStore.Tse_factoryReset();

                return true;
            }
            catch (WormException wormException)
            {
                wormException.Error();
                return false;
            }
            catch (Exception exception)
            {
                string errorMessage = exception.Message;
                return false;
            }
        }
    }
}
