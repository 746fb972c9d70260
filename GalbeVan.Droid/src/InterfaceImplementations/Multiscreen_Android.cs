/*
 * Finds Android presentation-category displays and shows or dismisses a SecondaryDisplay on the
 * first one, registered as the IMultiscreen dependency. Each method gets the DisplayManager from
 * the current activity's app context. StartSecondScreen and CloseSecondScreen post their work to
 * the main thread and return true once it is queued. Their result therefore says nothing about
 * whether a screen was shown or closed. The static shownDisplay carries the shown presentation
 * from a start call to a later close call.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Hardware.Display;
using Plugin.CurrentActivity;
using GalbeVan.Droid.CustomerDisplay;
using Android.Runtime;
using Com.ViewPagerIndicator;
using GalbeVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Essentials;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Multiscreen_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Multiscreen_Android : Interfaces.IMultiscreen
    {
        /// <summary>
        /// Static, so a later CloseSecondScreen call on any instance can dismiss the display shown
        /// here. Only one reference is kept, so a second StartSecondScreen dismisses the earlier one
        /// before replacing it.
        /// </summary>
        private static SecondaryDisplay shownDisplay;

        /// <summary>
        /// Returns true only when at least one presentation display is listed; a null manager, a
        /// null or empty array, or any exception gives false.
        /// </summary>
        public bool HasSecondScreen()
        {

            try
            {
                DisplayManager manager = (DisplayManager)CrossCurrentActivity.Current.AppContext.GetSystemService(global::Android.Content.Context.DisplayService);
                if (manager != null)
                {
                    Display[] displays = manager.GetDisplays(DisplayManager.DisplayCategoryPresentation);


                    if (displays != null && displays.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures become false, so callers see the same result as when no second screen
                // exists.
                Logwriter.WriteLog(ex.Message, "Multiscreen_Android.HasSecondScreen");
                return false;
            }
        }


        public bool StartSecondScreen()
        {
            try
            {
                // The lambda runs later on the UI thread, so this try only covers queuing;
                // exceptions thrown inside the lambda are not caught here.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                DisplayManager manager = (DisplayManager)CrossCurrentActivity.Current.AppContext.GetSystemService(global::Android.Content.Context.DisplayService);
                if (manager != null)
                {
                    Display[] displays = manager.GetDisplays(DisplayManager.DisplayCategoryPresentation);

                    if (displays != null && displays.Length > 0)
                    {
                        // A presentation shown by an earlier call is dismissed before it is replaced.
                        shownDisplay?.Dismiss();
                        // Only the first listed presentation display is used when several are
                        // attached.
                        SecondaryDisplay SecondDisplay = new SecondaryDisplay(CrossCurrentActivity.Current.AppContext, displays[0]);
                        SecondDisplay.Show();
                        shownDisplay = SecondDisplay;
                    }
                }
            });

                // True is returned even if the queued work later finds no display and shows
                // nothing.
                return true;
        }
            catch (Exception ex)
            {
                Logwriter.WriteLog(ex.Message, "Multiscreen_Android.StartSecondScreen");
                return false;
            }
    }

    /// <summary>
    /// Dismisses the tracked presentation and clears the reference, so a repeated call has nothing
    /// left to dismiss.
    /// </summary>
    public bool CloseSecondScreen()
    {
        try
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                DisplayManager manager = (DisplayManager)CrossCurrentActivity.Current.AppContext.GetSystemService(global::Android.Content.Context.DisplayService);
                if (manager != null)
                {
                    Display[] displays = manager.GetDisplays(DisplayManager.DisplayCategoryPresentation);

                    // Dismissal runs only while a presentation display is still listed; if none is
                    // listed, shownDisplay keeps its reference.
                    if (displays != null && displays.Length > 0)
                    {
                        if (shownDisplay != null)
                        {
                            shownDisplay.Dismiss();
                            shownDisplay = null;
                        }
                    }
                    }
                });

            return true;
        }
        catch (Exception ex)
        {
            Logwriter.WriteLog(ex.Message, "Multiscreen_Android.StartSecondScreen");
            return false;
        }
    }
}
}
