/*
 * Connects the shared TSE interface to the Android module, and the assembly attribute below
 * registers it so Xamarin.Forms' DependencyService can resolve it. Nearly every member passes its
 * arguments and out parameters unchanged to ObjMng_TSE_Bribelix.Instance and returns that object's
 * result. GetSerialWithoutSetup instead opens a short-lived WormStore of its own and reads the
 * serial from it. That method converts every failure into a null result plus a readable error
 * string, using AppResources or GetErrorDescription.
 */
using System;
using Com.Solletro.Wormapi;
using Java.IO;
using Java.Util;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using Xamarin.Forms;
using static GalbeVan.DSFinV_K.TSE.TSE_Bribelix;
using GalbeVan.DSFinV_K.TSE;
using GalbeVan.TranslationResources;
using GalbeVan.Interfaces;
using PCLCrypto;
using WormError = GalbeVan.DSFinV_K.TSE.TSE_Bribelix.WormError;
using WormUserId = GalbeVan.DSFinV_K.TSE.TSE_Bribelix.WormUserId;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.TSE_Bribelix_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    /// <summary>
    /// Android implementation of ITSE_Bribelix. Every member except GetSerialWithoutSetup forwards
    /// to the shared ObjMng_TSE_Bribelix singleton, so all callers share one module session and its
    /// login state.
    /// </summary>
    public class TSE_Bribelix_Android : ITSE_Bribelix
    {
        /// <summary>
        /// Both the returned code and wormCardNeedsRemount come from the singleton's Initialize, so
        /// a later call sees whatever module state that call left behind.
        /// </summary>
        public WormError Worm_Init(string mountPoint, out bool wormCardNeedsRemount)
        {
            return ObjMng_TSE_Bribelix.Instance.Initialize(mountPoint, out wormCardNeedsRemount);
        }

        /// <summary>
        /// The seconds argument is ignored and WORM_SUCCESS comes back without reaching the module,
        /// while StopKeepAlive below does forward to the singleton.
        /// </summary>
        public WormError SetKeepAlive(int seconds)
        {
            return WormError.WORM_SUCCESS;
        }

        public void StopKeepAlive()
        {
            ObjMng_TSE_Bribelix.Instance.StopKeepAlive();
        }

        /// <summary>
        /// The nullable result passes through as is, so callers must handle null as well as true
        /// and false.
        /// </summary>
        public bool? IsInitialized()
        {
            return ObjMng_TSE_Bribelix.Instance.IsInitialized();
        }

        /// <summary>
        /// The credential seed, PUK and both PINs go to the singleton as the same array references,
        /// with no copying or checks here.
        /// </summary>
        public WormError Worm_TSE_Setup(byte[] credentialSeed, byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin, string cashRegisterID)
        {
            return ObjMng_TSE_Bribelix.Instance.Worm_TSE_Setup(credentialSeed, adminPuk, adminPin, timeAdminPin, cashRegisterID);
        }

        /// <summary>
        /// pinWrong and pinTriesLeft are filled by the singleton, and pinTriesLeft may be null.
        /// </summary>
        public WormError LoginUser(WormUserId id, byte[] pin, out string errorMessage, out bool pinWrong, out int? pinTriesLeft)
        {
            return ObjMng_TSE_Bribelix.Instance.LoginUser(id, pin, out errorMessage, out pinWrong, out pinTriesLeft);
        }

        public WormError LogoutUser(WormUserId id, out string errorMessage)
        {
            return ObjMng_TSE_Bribelix.Instance.LogoutUser(id, out errorMessage);
        }

        public WormError ChangeUserPIN(WormUserId userID, byte[] oldPin, byte[] newPin, out string errorMessage, out int? pinTriesLeft)
        {
            return ObjMng_TSE_Bribelix.Instance.ChangeUserPIN(userID, oldPin, newPin, out errorMessage, out pinTriesLeft);
        }

        public WormError UnblockUser(WormUserId userID, byte[] puk, byte[] newPin, out string errorMessage, out int? triesLeft)
        {
            return ObjMng_TSE_Bribelix.Instance.UnblockUser(userID, puk, newPin, out errorMessage, out triesLeft);
        }

        public WormError ChangePUK(byte[] oldPUK, byte[] newPUK, out string errorMessage, out int? triesLeft)
        {
            return ObjMng_TSE_Bribelix.Instance.ChangePUK(oldPUK, newPUK, out errorMessage, out triesLeft);
        }

        public WormError SetTime(long timestamp)
        {
            return ObjMng_TSE_Bribelix.Instance.SetTime(timestamp);
        }

        public WormError RunSelfTest(string cashRegisterID)
        {
            return ObjMng_TSE_Bribelix.Instance.RunSelfTest(cashRegisterID);
        }

        public long GetTimeUntilNextSelfTest()
        {
            return ObjMng_TSE_Bribelix.Instance.GetTimeUntilNextSelfTest();
        }

        public long GetSetTimeInterval()
        {
            return ObjMng_TSE_Bribelix.Instance.GetSetTimeInterval();
        }

        public WormError RegisterClient(string cashRegisterID)
        {
            return ObjMng_TSE_Bribelix.Instance.RegisterClient(cashRegisterID);
        }

        public bool Uninitialize()
        {
            return ObjMng_TSE_Bribelix.Instance.Uninitialize();
        }

        /// <summary>
        /// Transaction numbers come from the singleton's result object, and FinishTransaction
        /// expects one of them back as transactionNumber.
        /// </summary>
        public StartTransactionResult_Bribelix StartTransaction(string cashRegisterID, byte[] processData, string processType)
        {
            return ObjMng_TSE_Bribelix.Instance.StartTransaction(cashRegisterID, processData, processType);
        }

        public FinishTransactionResult_Bribelix FinishTransaction(string cashRegisterID, long transactionNumber, byte[] processData, string processType)
        {
            return ObjMng_TSE_Bribelix.Instance.FinishTransaction(cashRegisterID, transactionNumber, processData, processType);
        }

        public WormError GetOpenTransactions(out long[] openTransactions)
        {
            return ObjMng_TSE_Bribelix.Instance.GetOpenTransactions(out openTransactions);
        }

        public long GetCreatedSignaturesCount()
        {
            return ObjMng_TSE_Bribelix.Instance.GetCreatedSignaturesCount();
        }

        public long GetMaxSignaturesCount()
        {
            return ObjMng_TSE_Bribelix.Instance.GetMaxSignaturesCount();
        }

        public string GetFormFactor()
        {
            return ObjMng_TSE_Bribelix.Instance.GetFormFactor();
        }

        public byte[] GetSerialNumber()
        {
            return ObjMng_TSE_Bribelix.Instance.GetSerialNumber();
        }

        /// <summary>
        /// Works outside the singleton's session and login state: it opens a separate store, reads
        /// the serial and closes the store again. On success it returns the serial with error set
        /// to null, and on any failure it returns null with error holding a message.
        /// </summary>
        public byte[] GetSerialWithoutSetup(string mountPoint, out string error)
        {
            WormStore store = null;
            try
            {
                // A null or empty mountPoint uses the factory's overload that takes only the
                // application context, and any other value is wrapped in a Java File as the store
                // location.
                if (string.IsNullOrEmpty(mountPoint))
                {
                    store = WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context);
                }
                else
                {
                    store = WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context, new File(mountPoint));
                }

                // error is cleared before the read so the success path leaves it null, and each
                // catch clause below overwrites it.
                error = null;

                byte[] serial = store.Info().TseSerialNumber();
                // The store is closed once the serial has been read; if Info() or
                // TseSerialNumber() throws, the finally below closes it.
                store.Close();
                // Nulling the local after Close keeps the finally below from closing the store a
                // second time.
                store = null;
                return serial;
            }
            catch (WormCardNeedsRemountException)
            {
                // A card that needs remounting gets a fixed localized message instead of a lookup
                // by error code.
                error = AppResources.die_tse_muss_neu_gemountet_werden;
                return null;
            }
            catch (WormException wx)
            {
                // The SWIG enum's integer value is cast straight to the managed WormError, so the
                // two enums must share numeric values for GetErrorDescription to pick the right
                // text.
                WormError wError = (WormError)wx.Error().SwigValue();
                error = GetErrorDescription(wError);
                return null;
            }
            catch(Exception ex)
            {
                // Any other exception, including one thrown while creating the store, is reported
                // by its raw Message.
                error = ex.Message;
                return null;
            }
            finally
            {
                // store is non-null here only if an exception struck after the store was created;
                // if creation failed or the store was already closed, nothing is closed.
                store?.Close();
            }
        }

        public byte[] GetPublicKey()
        {
            return ObjMng_TSE_Bribelix.Instance.GetPublicKey();
        }

        public string GetAlgorithm()
        {
            return ObjMng_TSE_Bribelix.Instance.GetAlgorithm();
        }

        public string GetLogTimeFormat()
        {
            return ObjMng_TSE_Bribelix.Instance.GetLogTimeFormat();
        }

        public byte[] GetCertificate()
        {
            return ObjMng_TSE_Bribelix.Instance.GetCertificate();
        }

        /// <summary>
        /// The export bytes and the error code in error both come from the singleton, so callers
        /// should check error before using the returned array.
        /// </summary>
        public byte[] GetExportData(long fromUTC, long toUTC, string cashRegisterID, out WormError error)
        {
            return ObjMng_TSE_Bribelix.Instance.GetExportData(fromUTC, toUTC, cashRegisterID, out error);
        }

        /// <summary>
        /// Reports only the singleton's success flag, with no error detail.
        /// </summary>
        public bool FactoryReset()
        {
            return ObjMng_TSE_Bribelix.Instance.FactoryReset();
        }
    }
}
