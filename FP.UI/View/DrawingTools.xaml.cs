/*
 * Code-behind for a WPF tool palette that keeps the toggle buttons in two panels exclusive, so one
 * tool and one colour are checked at a time, and keeps them in step with the view model. On first
 * load it selects the brush tool and subscribes to SelectedTool changes. Those changes re-check
 * the matching tool button and swap the brush and eraser size controls. Double-clicking a colour
 * swatch opens a Windows Forms colour picker and passes the chosen colour to the view model. The
 * eraser's context menu opens on right-button release, on a left double-click, or when the left
 * button is held for 500 ms, which a timer created on load tracks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using DSDrawing.Core.ViewModel;

using FP.Core.ViewModel;
using DSDrawing.Data.Model.Tools;
using System.Timers;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using Timer = System.Timers.Timer;

namespace FP.UI.View
{
    public partial class DrawingTools
    {
        /// <summary>
        /// Created in IsLoaded, so the press, release, leave and lost-capture handlers below need
        /// the control to have loaded first.
        /// </summary>
        private Timer timer;
        public FPToolsViewModel ViewModel
        {
            get { return (FPToolsViewModel)DataContext; }
        }

        ColorDialog colorDialog;

        private ToggleButton btnWithContextMenu;

        private bool isLoaded;

        public DrawingTools()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The WPF colour is copied channel by channel into the dialog and back, because
        /// System.Drawing and System.Windows.Media colours are separate types.
        /// </summary>
        private void tbtnFirstColorSelectionButton_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.colorDialog == null)
            {
                this.colorDialog = new ColorDialog();
            }

            // The swatch background must be a SolidColorBrush, or this cast throws.
            var backColor = ((SolidColorBrush)((ToggleButton)sender).Background).Color;
            this.colorDialog.Color = System.Drawing.Color.FromArgb(
                backColor.A, backColor.R, backColor.G, backColor.B);

            // Checking CanExecute first means the dialog is never shown while the command is
            // disabled.
            if (this.ViewModel.SelectToolColorCommand.CanExecute(null) &&
                (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                var c = System.Windows.Media.Color.FromArgb(
                                  this.colorDialog.Color.A,
                                  this.colorDialog.Color.R,
                                  this.colorDialog.Color.G,
                                  this.colorDialog.Color.B);
                ((ToggleButton)sender).Background = new SolidColorBrush(c);

                if (this.ViewModel != null && this.ViewModel.SelectToolColorCommand.CanExecute(null))
                    this.ViewModel.SelectToolColorCommand.Execute(((SolidColorBrush)((ToggleButton)sender).Background).Color);
            }
        }

        private void tbtnEraser_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Apps)
            {
                ViewModel.SelectEraserTypeCommand.Execute(ViewModel.EraserType);
                // Leaving the key unhandled lets the Apps key keep routing after the eraser type
                // is executed.
                e.Handled = false;
            }
        }

        private void EraserButton_OnChecked(object sender, RoutedEventArgs e)
        {
            SwitchCheckedToggle((ToggleButton) sender);
        }

        private void firstColorButton_Checked(object sender, RoutedEventArgs e)
        {
            CheckColorBox((ToggleButton) sender);
        }

        private void IsLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once, for example when the control is re-added to the
            // tree, so this guard stops duplicate PropertyChanged subscriptions and a second
            // timer.
            if (!this.isLoaded)
            {
                if (this.ViewModel != null)
                {
                    this.ViewModel.SelectToolCommand.Execute(typeof(BrushTool));

                    ViewModel.PropertyChanged += (source, args) =>
                    {
                        if (args.PropertyName == "SelectedTool")
                        {
                            if (ViewModel.SelectedTool is BrushTool)
                            {
                                this.SwitchCheckedToggle(this.tbtnBrush);
                                eraserSizeTool.Visibility = Visibility.Collapsed;
                                brushSizeTool.Visibility = Visibility.Visible;
                            }
                            else if (ViewModel.SelectedTool is EraserTool)
                            {
                                this.SwitchCheckedToggle(this.tbtnEraser);
                                // An eraser that is not a PointEraserTool leaves both size
                                // controls as they were, and so does the lasso branch.
                                if (ViewModel.SelectedTool is PointEraserTool)
                                {
                                    eraserSizeTool.Visibility = Visibility.Visible;
                                    brushSizeTool.Visibility = Visibility.Collapsed;
                                }
                            }
                            else if (ViewModel.SelectedTool is LassoSelectionTool)
                            {
                                this.SwitchCheckedToggle(this.tbtnLassoSelection);
                            }
                        }
                    };
                }

                // Fires 500 ms after a press on a tool button unless one of the stop handlers
                // cancels it first.
                this.timer = new Timer(500);
                this.timer.Elapsed += TimerOnElapsed;
                this.isLoaded = true;
            }
        }

        /// <summary>
        /// ToggleButton has already toggled itself before Click is raised, so forcing IsChecked
        /// back to true keeps a second click from unchecking the active button.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            ((ToggleButton) sender).IsChecked = true;
        }

        private void Eraser_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Mouse.LeftButton reads the live button state, so only a left double-click opens the
            // menu.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
                this.ShowMenu();
        }

        private void ShowMenu()
        {
            this.btnWithContextMenu = tbtnEraser;
            // The eraser button is set as PlacementTarget before the menu opens so that the menu
            // is anchored to the eraser rather than to the mouse position.
            this.btnWithContextMenu.ContextMenu.PlacementTarget = this.btnWithContextMenu;
            this.btnWithContextMenu.ContextMenu.IsOpen = true;
            this.btnWithContextMenu.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
        }

        private void SwitchCheckedToggle(ToggleButton sender)
        {
            // Only Viewbox children that wrap a ToggleButton take part. With three such buttons A,
            // B and C and sender B, A and C are unchecked and B is checked. If sender is not in
            // the panel, every button ends up unchecked.
            foreach (var control in this.wrapPanelTools.Children)
            {
                if (control is Viewbox && ((Viewbox) control).Child is ToggleButton)
                {
                    if (!((ToggleButton) ((Viewbox) control).Child).Equals(sender))
                    {
                        if (((ToggleButton) ((Viewbox) control).Child).IsChecked == true)
                        {
                            ((ToggleButton) ((Viewbox) control).Child).IsChecked = false;
                        }
                    }
                    else
                    {
                        ((ToggleButton) ((Viewbox) control).Child).IsChecked = true;
                    }
                }
            }
        }

        private void CheckColorBox(ToggleButton sender)
        {
            // Does the same exclusive check as SwitchCheckedToggle, but over the colour swatches.
            foreach (var control in this.wrapPanelColors.Children)
            {
                if (control is Viewbox && ((Viewbox) control).Child is ToggleButton)
                {
                    if (!((ToggleButton) ((Viewbox) control).Child).Equals(sender))
                    {
                        if (((ToggleButton) ((Viewbox) control).Child).IsChecked == true)
                        {
                            ((ToggleButton) ((Viewbox) control).Child).IsChecked = false;
                        }
                    }
                    else
                    {
                        ((ToggleButton) ((Viewbox) control).Child).IsChecked = true;
                    }
                }
            }
        }

        void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the menu must be
            // opened through the Dispatcher. Stop is needed because the timer auto-resets and
            // would otherwise reopen the menu every 500 ms.
            Dispatcher.Invoke(this.ShowMenu);
            this.timer.Stop();
        }

        private void btn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Executes the eraser-type command and checks the button at once. Holding the
                // button for 600 ms opens the menu at 500 ms, while releasing it at 300 ms stops
                // the timer and the menu never opens.
                this.ViewModel.SelectEraserTypeCommand.Execute(this.ViewModel.EraserType);
                this.SwitchCheckedToggle((ToggleButton)sender);
                this.timer.Start();
            }

        }

        private void btn_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.timer.Stop();
        }

        private void btn_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.timer.Stop();
        }

        private void btn_OnLostMouseCapture(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.timer.Stop();
        }

        private void tbtnEraser_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marking the right-button release as handled stops it from bubbling past the eraser
            // button.
            e.Handled = true;
        }

        private void DrawingTools_OnMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void tbtnEraser_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the menu in the tunnelling phase and handles the event, so the bubbling
            // right-button-up handlers never receive it.
            this.ShowMenu();
            e.Handled = true;
        }
    }
}
