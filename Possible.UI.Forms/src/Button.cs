/*
 * Skinned WinForms button that swaps its background among default, hover and click bitmaps loaded
 * through XMLSkin. Setting Skin creates the skinner and loads images, wiring mouse handlers only
 * for the states whose image file exists. Setting Skin to null disposes the skinner and bitmaps.
 * UseSkinning makes the button borderless and flat, and every handler checks it, so images change
 * only while it is true. Setting Special reruns the image load with that variant name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Possible.UI.Forms {
    public class Button : System.Windows.Forms.Button {

        private string _skinDir;
        private string _specialSkin;
        private bool _useSkinning;
        /// <summary>
        /// The flat style and border size saved when skinning turns on, put back when it turns off.
        /// </summary>
        private FlatStyle _lastStyle;
        private int _lastBorder;
        XMLSkin skinner;

        private Image _defaultState;
        private Image _hoverState;
        private Image _clickState;

        /// <summary>
        /// Set on mouse down or click and cleared on mouse up; while true, mouse movement does not
        /// bring back the hover image.
        /// </summary>
        public bool IsClicked;

        public string Skin {
            get { return _skinDir; }
            set {
                _skinDir = value;
                // A null skin releases the skinner and its bitmaps; any other value builds a new
                // skinner and loads images.
                if (value != null) {
                    skinner = new XMLSkin(value);
                    SetImages();
                } else {
                    ClearImages();
                }
            }
        }

        public bool UseSkinning {
            get { return _useSkinning; }
            set {
                bool wasSkinning = _useSkinning;
                _useSkinning = value;
                if (value == true) {
                    _lastStyle = this.FlatStyle;
                    _lastBorder = this.FlatAppearance.BorderSize;
                    this.FlatAppearance.BorderSize = 0;
                    this.FlatStyle = FlatStyle.Flat;
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else { 
                    // Restore only if skinning was on before, since the saved style and border are
                    // captured only when it turns on.
                    if (wasSkinning == true) { 
                        this.FlatAppearance.BorderSize = _lastBorder;
                        this.FlatStyle = _lastStyle;
                    }
                }
            }
        }

        public string Special {
            get { return _specialSkin; }
            set { _specialSkin = value; SetImages(); }
        }

        private void SetImages() {
            // Stays empty when Special is null and is passed as the variant to each GetImage
            // lookup.
            string special="";

            // With no skin, skinner may be null, so no images are loaded.
            if (Skin != null) {
                if (_specialSkin != null) {
                    special = _specialSkin;
                }

                // Each state loads only if its file exists; the default image is also shown right
                // away and is restored on mouse leave and mouse up.
                if (System.IO.File.Exists(skinner.GetImage("button", "default", special))) {
                    _defaultState = new System.Drawing.Bitmap(skinner.GetImage("button", "default", special));
                    this.MouseLeave += new EventHandler(Button_MouseLeave);
                    this.MouseUp += new MouseEventHandler(Button_MouseUp);
                    this.BackgroundImage = _defaultState;
                }

                if (System.IO.File.Exists(skinner.GetImage("button", "hover", special))) {
                    _hoverState = new System.Drawing.Bitmap(skinner.GetImage("button", "hover", special));
                    this.MouseHover += new EventHandler(Button_MouseHover);
                    this.MouseMove += new MouseEventHandler(Button_MouseMove);
                }

                if (System.IO.File.Exists(skinner.GetImage("button", "click", special))) {
                    _clickState = new System.Drawing.Bitmap(skinner.GetImage("button", "click", special));
                    this.Click += new EventHandler(Button_Click);
                    this.MouseDown += new MouseEventHandler(Button_MouseDown);
                }
            }
        }

        private void Button_MouseMove(object sender, MouseEventArgs e) {
            // Hover is skipped while pressed, so moving over a held button keeps the click image.
            if (this.IsClicked == false && this.UseSkinning == true) {
                this.BackgroundImage = _hoverState;
            }
        }

        private void Button_MouseDown(object sender, MouseEventArgs e) {
            if (this.UseSkinning == true) {
                this.IsClicked = true;
                this.BackgroundImage = _clickState;
            }
        }

        private void Button_MouseUp(object sender, MouseEventArgs e) {
            if (this.UseSkinning == true) {
                this.IsClicked = false;
                this.BackgroundImage = _defaultState;
            }
        }

        private void Button_MouseLeave(object sender, EventArgs e) {

            if (this.UseSkinning == true) {
                this.BackgroundImage = _defaultState;
            }
        }

        private void Button_Click(object sender, EventArgs e) {
            if (this.UseSkinning == true) {
                this.IsClicked = true;
                this.BackgroundImage = _clickState;
            }
        }

        private void Button_MouseHover(object sender, EventArgs e) {
            if (this.UseSkinning == true) {
                this.BackgroundImage = _hoverState;
            }
        }

        private void ClearImages() {

            if (this.skinner != null) { 
                this.skinner.Dispose();
                this.skinner = null;
                // The background is detached before the bitmaps are disposed, so the control never
                // keeps a disposed image.
                if (this.BackgroundImage == this._clickState || this.BackgroundImage == this._defaultState || this.BackgroundImage == this._hoverState) this.BackgroundImage = null;
                if (this._clickState != null) this._clickState.Dispose();
                this._clickState=null;
                if (this._defaultState != null) this._defaultState.Dispose();
                this._defaultState=null;
                if (this._hoverState != null) this._hoverState.Dispose();
                this._hoverState = null;
            }   
        }
    }
}
