/*
 * Keeps an orbit camera as a look-at point, an eye position and spherical angles (yaw theta,
 * pitch, distance; angles in degrees), and turns them into OpenTK view and projection matrices.
 * Position() links the two points: in eye mode it places the eye on a sphere around the center,
 * and in any other mode it places the center in front of the fixed eye. Rotation, the viewMode
 * setter and the angle setters change only angles, so the two vectors follow only once Position()
 * runs. Pan and the zoom methods move a vector or the distance directly. Only the string forms of
 * the two vectors are written to XML.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    
    [System.Serializable]
    public class SceneCamera
    {
        /// <summary>
        /// Center of the orbit; Vector3d is a struct, so every assignment of it copies the value.
        /// </summary>
        Vector3d lookAt;
        /// <summary>
        /// Eye point; which of lookAt and position is computed from the other depends on the
        /// viewing mode, see Position().
        /// </summary>
        Vector3d position;

        /// <summary>
        /// Perspective or one of six fixed axis views; in ViewSet the fixed views get an
        /// orthographic projection.
        /// </summary>
        ViewMode _viewMode;
        /// <summary>
        /// Chooses whether Position(), Rotation, Pan and the zooms move the eye around a fixed
        /// center or the center in front of a fixed eye.
        /// </summary>
        ViewingMode _viewMotionMode;
        double _fov;
        double _near;
        double _far;
        /// <summary>
        /// Eye-to-center distance; it also scales pan steps and the orthographic extent.
        /// </summary>
        double _dist;
        /// <summary>
        /// Pitch in degrees; a positive value lifts the eye above the center in eye mode.
        /// </summary>
        double _phai;
        /// <summary>
        /// Yaw in degrees: 0 puts the eye on +Z of the center and 90 puts it on +X.
        /// </summary>
        double _theta;
        bool _RealPrintFrameMode;
        ModelDrawMode _modelDrawMode;
        bool _layerColorMode;
        public SceneCamera()
        {
            lookAt = new Vector3d(0.0, 0.0, 0.0);

            position = new Vector3d(0.0f, 0.0f, 0.0f);

            _viewMotionMode = telvoVia.ViewingMode.eViewingEye;

            _viewMode = ViewMode.eViewPerspective;

            _fov = 20;

            _near = 0.1f;

            _far = 100.0f;

            _dist = 5f;

            _phai = 5f;

            _theta = 30.0f;

            // Runs after the mode, distance and angles are set because it reads them; with the
            // center at the origin, dist 5, pitch 5 and theta 30, it places the eye at about
            // (2.49, 0.44, 4.31).
            Position();

            _RealPrintFrameMode = false;

            _modelDrawMode = ModelDrawMode.eDrawFaceAndEdge;

            _layerColorMode = false;
        }


        /// <summary>
        /// In eye mode the Position() call below recomputes the eye from the copied center and
        /// angles, so the copy's position comes from those angles rather than from camera.position.
        /// </summary>
        public SceneCamera(SceneCamera camera)
        {
            lookAt = camera.lookAt;

            position = camera.position;

            _viewMotionMode = camera._viewMotionMode;

            _viewMode = camera._viewMode;

            _fov = camera._fov;

            _near = camera._near;

            _far = camera._far;

            _dist = camera._dist;

            _phai = camera._phai;

            _theta = camera._theta;

            Position();

            _RealPrintFrameMode = camera._RealPrintFrameMode;

            _modelDrawMode = camera._modelDrawMode;

            _layerColorMode = camera._layerColorMode;
        }

        /// <summary>
        /// Performs the same copy and Position() recomputation as the copy constructor, but into an
        /// existing instance.
        /// </summary>
        public void Set(SceneCamera camera)
        {
            #region Universal
            this.lookAt = camera.lookAt;

            this.position = camera.position;

            this._viewMotionMode = camera._viewMotionMode;

            this._viewMode = camera._viewMode;

            this._fov = camera._fov;

            this._near = camera._near;

            this._far = camera._far;

            this._dist = camera._dist;

            this._phai = camera._phai;

            this._theta = camera._theta;

            this.Position();

            this._RealPrintFrameMode = camera._RealPrintFrameMode;

            this._modelDrawMode = camera._modelDrawMode;

            this._layerColorMode = camera._layerColorMode;
            #endregion Universal
        }

        #region property
        [XmlIgnore]
        public Vector3d vCenter { get { return lookAt; } set { lookAt = value; } }

        /// <summary>
        /// Saved to XML as "x,y,z". Parsing goes through float, so a double coordinate loses
        /// precision on a save and load round trip. Both ToString and float.Parse use the invariant
        /// culture, so the comma decimal separator of some cultures never enters the file.
        /// </summary>
        [XmlElement("Center")]
        public string vCenterStr
        {
            get
            {
                return lookAt.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',' + lookAt.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',' + lookAt.Z.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // With fewer than three comma-separated parts, word[2] throws
                // IndexOutOfRangeException, and a non-numeric part makes float.Parse throw; any
                // parts after the third are ignored.
                string[] word = value.Split(',');
                lookAt.X = float.Parse(word[0], System.Globalization.CultureInfo.InvariantCulture);
                lookAt.Y = float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture);
                lookAt.Z = float.Parse(word[2], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [XmlIgnore]
        public Vector3d vPosition { get { return position; } set { position = value; } }

        /// <summary>
        /// Uses the same invariant-culture "x,y,z" format and float parsing as Center; loading it
        /// does not call Position().
        /// </summary>
        [XmlElement("Position")]
        public string vPositionStr {
            get
            {
                return position.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',' + position.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + ',' + position.Z.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
            }
            set
            {
                string[] word = value.Split(',');
                position.X = float.Parse(word[0], System.Globalization.CultureInfo.InvariantCulture);
                position.Y = float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture);
                position.Z = float.Parse(word[2], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public ViewMode viewMode
        {
            get { return _viewMode; }
            set
            {
                // A fixed view overwrites theta and pitch with its preset, so saved angles must be
                // assigned after it; perspective leaves the angles alone, and Position() is not
                // called here.
                _viewMode = value;
                switch (value)
                {
                    case ViewMode.eViewFront:
                        _theta = 0;
                        _phai = 0;
                        break;
                    case ViewMode.eViewLeft:
                        _theta = -90;
                        _phai = 0;
                        break;

                    case ViewMode.eViewTop:
                        _theta = 0;
                        // Top and bottom stop just short of ±90 because LookAt() uses (0,1,0) as
                        // up, and a view direction parallel to that up vector leaves no usable
                        // camera basis.
                        _phai = 89.9999008178711;
                        break;

                    case ViewMode.eViewBack:
                        _theta = 180;
                        _phai = 0;
                        break;

                    case ViewMode.eViewRight:
                        _theta = 90;
                        _phai = 0;
                        break;

                    case ViewMode.eViewBottom:
                        _theta = 0;
                        _phai = -89.9999008178711;
                        break;
                    default: break;
                }

            }
        }

        [XmlIgnore]
        public string ViewModeText
        {
            get
            {
                // Returns a resource text for each fixed view and an empty string for perspective.
                if (_viewMode == ViewMode.eViewFront) return Properties.Resources._2xCameraViewModeTextFront;
				else if (_viewMode == ViewMode.eViewLeft) return Properties.Resources._2xCameraViewModeTextLeft;
				else if (_viewMode == ViewMode.eViewTop) return Properties.Resources._2xCameraViewModeTextTop;
				else if (_viewMode == ViewMode.eViewBack) return Properties.Resources._2xCameraViewModeTextBack;
				else if (_viewMode == ViewMode.eViewRight) return Properties.Resources._2xCameraViewModeTextRight;
				else if (_viewMode == ViewMode.eViewBottom) return Properties.Resources._2xCameraViewModeTextBottom;
                else return string.Empty;
			}
        }

        public double fov
        {
            get
            {
                // Every fixed view reports 20 here while _fov keeps its value, and
                // CreatePerspectiveFieldOfView and ViewSet read _fov directly; XML serialization
                // also reads through this getter.
                if (_viewMode == ViewMode.eViewPerspective) return _fov;
                else return 20;
            }
            set
            {
                _fov = value;
            }
        }

        public double dist { get { return _dist; } set { _dist = value; } }

        public double nearZ { get { return _near; } set { _near = value; } }

        public double farZ { get { return _far; } set { _far = value; } }

        public double Pitch { get { return _phai; } 
            // Values beyond the range clamp to ±89.99, e.g. 95 becomes 89.99; exactly 90 or -90 is
            // stored unchanged.
            set 
            {
                if (value > 90)
                {
                    _phai = 89.99;
                }
                else if (value < -90)
                {
                    _phai = -89.99;
                }
                else
                {
                    _phai = value; 
                }
            } 
        }
        /// <summary>
        /// theta is not wrapped, so Rotation can drive it past 360 or below 0.
        /// </summary>
        public double theta { get { return _theta; } set { _theta = value; } }

        public ViewingMode ViewingMode { get { return _viewMotionMode; } set { _viewMotionMode = value; } }
		
		public bool RealPrintFrameMode { get { return _RealPrintFrameMode; } set { _RealPrintFrameMode = value; } }

		public ModelDrawMode SceneDrawMode { get { return _modelDrawMode; } set { _modelDrawMode = value; } }

        public bool LayerColorMode { get { return _layerColorMode; } set { _layerColorMode = value; } }
        #endregion property
		
		/// <summary>
		/// Converts spherical to Cartesian with dist as the radius, offset = dist·(sinθ·cosφ, sinφ,
		/// cosθ·cosφ); eye mode adds the offset to the center, and the other mode subtracts it from
		/// the eye. For example θ=90, φ=0, dist=5 and the center at the origin give the eye (5, 0,
		/// 0).
		/// </summary>
		public void Position()
		{
            // π/180, the degrees-to-radians factor.
            double divider = (double)0.017453292519943295; // (3.141592 / 180)
            if (this.ViewingMode == telvoVia.ViewingMode.eViewingEye)
            {
                position.X = lookAt.X + dist * System.Math.Sin(divider * theta) * System.Math.Cos(divider * Pitch);
                position.Y = lookAt.Y + dist * System.Math.Sin(divider * Pitch);
                position.Z = lookAt.Z + dist * System.Math.Cos(divider * theta) * System.Math.Cos(divider * Pitch);
            }
            else
            {
                lookAt.X = position.X - dist * System.Math.Sin(divider * theta) * System.Math.Cos(divider * Pitch);
                lookAt.Y = position.Y - dist * System.Math.Sin(divider * Pitch);
                lookAt.Z = position.Z - dist * System.Math.Cos(divider * theta) * System.Math.Cos(divider * Pitch);
            }
        }

        /// <summary>
        /// Unit vector from the eye to the center, narrowed to float.
        /// </summary>
        public Vector3 LookVect()
        {
            Vector3d vView = new Vector3d();
            vView = lookAt - position;

            vView.Normalize();
            return new Vector3((float)vView.X, (float)vView.Y, (float)vView.Z);
        }

        /// <summary>
        /// View matrix with world +Y as the up vector; the double coordinates are narrowed to
        /// float.
        /// </summary>
        public Matrix4 LookAt()
        {
            Vector3 vUp = new Vector3(0, 1, 0);
            return Matrix4.LookAt((float)position.X, (float)position.Y, (float)position.Z,
                                              (float)lookAt.X, (float)lookAt.Y, (float)lookAt.Z,
                                                                  vUp.X, vUp.Y, vUp.Z);
        }

        /// <summary>
        /// Uses the stored _fov, converted to radians, in every view mode.
        /// </summary>
        public Matrix4 CreatePerspectiveFieldOfView(float aspect)
        {
            return Matrix4.CreatePerspectiveFieldOfView((float)(_fov * System.Math.PI / 180),
                                               aspect, (float)_near, (float)_far);         
        }

		public void Rotation(float divX, float divY)
		{
            // In eye mode a horizontal drag adds to yaw and a vertical drag subtracts from pitch;
            // the other mode reverses both signs and uses one fifth of the step, so divX 10 turns
            // theta by -2.
            if (this.ViewingMode == telvoVia.ViewingMode.eViewingEye)
            {
                Pitch = Pitch - divY;
                theta = theta + divX;
            }
            else
            {
                theta = theta - divX / 5;
                Pitch = Pitch + divY / 5;
                
            }
            // Set on the field rather than through viewMode, so the angles just rotated are not
            // replaced by a preset; the vectors stay put until Position() runs.
            _viewMode = ViewMode.eViewPerspective;
            if (Pitch > 90) Pitch = 89.99;
            else if (Pitch < -90) Pitch = -89.99;
        }

        /// <summary>
        /// Only the top and bottom views react; theta moves in 90° steps and wraps into [0,360),
        /// and the wrap sets 0 outright, so 300 + 90 gives 0 rather than 30.
        /// </summary>
        public void OrthoRotCW()
        {
            if (_viewMode == ViewMode.eViewTop )
            {
                theta += 90;
                if (theta >= 360) theta = 0;
            }

            if (_viewMode == ViewMode.eViewBottom  )
            {
                theta -= 90;
                if (theta < 0) theta += 360;
            }
        }
        /// <summary>
        /// Mirrors OrthoRotCW, with the top and bottom directions swapped.
        /// </summary>
        public void OrthoRotCCW()
        {
            if (_viewMode == ViewMode.eViewTop )
            {
                theta -= 90;
                if (theta < 0) theta += 360;
            }

            if (_viewMode == ViewMode.eViewBottom )
            {
                theta += 90;
                if (theta >= 360) theta = 0;
            }
        }

        public void Pan(float divX, float divY, bool preview)
        {
            double move_X;
            double move_Y;

            if (_viewMode != ViewMode.eViewPerspective | _RealPrintFrameMode == true)
            {
                // The step is proportional to the distance: a 300-pixel drag at dist 5 moves 0.5.
                move_X = divX * dist / (double)3000;
                move_Y = divY * dist / (double)3000;
            }
            else
            {
                move_X = divX * dist / (double)3000;
                move_Y = divY * dist / (double)3000;
                if (preview)
                {
                    // In a perspective preview the vertical step is multiplied by |90/pitch|,
                    // capped at 5: pitch 30 gives 3, and pitch 10 or 0 (90/0 is infinity) gives 5.
                    double k = Math.Abs(90 / Pitch);
                    double n = 5;
                    if (k > n) k = n;

                    move_Y *= k;
                }
            }

            Vector3d tmpVec;
            // Works on a copy of the center in eye mode or of the eye otherwise; the copy is
            // written back at the end.
            if (ViewingMode == telvoVia.ViewingMode.eViewingEye) tmpVec = lookAt;
            else tmpVec = position;

            switch (_viewMode)
            {
                // The top view maps screen axes to world X and Z by the quarter theta lies in,
                // matching the 90° turns of OrthoRotCW/CCW; a negative theta falls into the last
                // branch.
                case ViewMode.eViewTop:
                    if (theta >= 270)
                    {
                        tmpVec.Z += move_X;
                        tmpVec.X -= move_Y;
                    }
                    else if (theta >= 180)
                    {
                        tmpVec.X -= move_X;
                        tmpVec.Z -= move_Y;
                    }
                    else if (theta >= 90)
                    {
                        tmpVec.Z -= move_X;
                        tmpVec.X += move_Y;
                    }
                    else
                    {
                        tmpVec.X += move_X;
                        tmpVec.Z += move_Y;
                    }
                    break;

                // Uses the same quarters as the top view, with the vertical screen axis reversed.
                case ViewMode.eViewBottom:
                    if (theta >= 270)
                    {
                        tmpVec.Z += move_X;
                        tmpVec.X += move_Y;
                    }
                    else if (theta >= 180)
                    {
                        tmpVec.X -= move_X;
                        tmpVec.Z += move_Y;
                    }
                    else if (theta >= 90)
                    {
                        tmpVec.Z -= move_X;
                        tmpVec.X -= move_Y;
                    }
                    else
                    {
                        tmpVec.X += move_X;
                        tmpVec.Z -= move_Y;
                    }
                    break;

                // Side views move in their own screen plane: front and back along X and Y, left
                // and right along Z and Y, with the horizontal sign flipped for back and left.
                case ViewMode.eViewFront:
                    tmpVec.X += move_X;
                    tmpVec.Y -= move_Y;
                    break;

                case ViewMode.eViewBack:
                    tmpVec.X -= move_X;
                    tmpVec.Y -= move_Y;
                    break;

                case ViewMode.eViewLeft:
                    tmpVec.Z -= move_X;
                    tmpVec.Y -= move_Y;
                    break;

                case ViewMode.eViewRight:
                    tmpVec.Z += move_X;
                    tmpVec.Y -= move_Y;
                    break;

                default:
                    {
                        // Works on a copy so preview can force the pitch without changing this
                        // camera.
                        SceneCamera tmpCam = new SceneCamera(this);

                        if (preview )
                        {
                            // Preview builds the basis as if looking straight down or up, so a
                            // drag maps to motion across the ground plane.
                            if (tmpCam.Pitch >= 0) tmpCam.Pitch = 89.99;
                            else tmpCam.Pitch = -89.99;
                            tmpCam.Position();
                        }


                        // Plane is the eye dropped onto Y = 0, so temp points straight down while
                        // the eye is above it; zView × temp gives the horizontal screen axis, and
                        // yView completes the basis.
                        Vector3d Plane = new Vector3d(tmpCam.vPosition.X, 0, tmpCam.vPosition.Z);

                        Vector3d zView = Vector3d.Normalize(Vector3d.Subtract(tmpCam.vCenter, tmpCam.vPosition));
                        Vector3d temp = Vector3d.Normalize(Vector3d.Subtract(Plane, tmpCam.vPosition));
                        Vector3d xView = Vector3d.Cross(zView, temp);
                        Vector3d yView = Vector3d.Cross(zView, xView);
                        xView.Normalize();
                        yView.Normalize();

                        // Below Y = 0, temp points up, which flips both xView and yView, so both
                        // steps are negated to keep the drag direction.
                        if (position.Y < 0 )
                        {
                            move_Y = -move_Y;
                            move_X = -move_X;
                        }

						if (ViewingMode == telvoVia.ViewingMode.eViewingEye)
						{
							tmpVec.X -= (xView.X * move_X + yView.X * move_Y);
							tmpVec.Y -= (xView.Y * move_X + yView.Y * move_Y);
							tmpVec.Z -= (xView.Z * move_X + yView.Z * move_Y);
						}
                        else
						{
							// In the fixed-eye mode the pan runs at 0.8 of the eye-mode rate.
							tmpVec.X -= (xView.X * move_X + yView.X * move_Y) * 0.8;
							tmpVec.Y -= (xView.Y * move_X + yView.Y * move_Y) * 0.8;
							tmpVec.Z -= (xView.Z * move_X + yView.Z * move_Y) * 0.8;
						}
                        break;
                    }
            }

            // Preview restores the moved point's height, so the pan only slides horizontally.
            if(preview)
            {
                /* Preview Case*/

                if (ViewingMode == telvoVia.ViewingMode.eViewingEye) tmpVec.Y = lookAt.Y;
                else tmpVec.Y = position.Y;
            }
            if (ViewingMode == telvoVia.ViewingMode.eViewingEye) lookAt = tmpVec;
            else position = tmpVec;
        }

        public void ViewSet(float aspect)
        {
            // Fixed views and print-frame mode are orthographic with a half-height of dist/5.5 (10
            // − 90/20), e.g. dist 11 gives ±2 vertically and ±2·aspect horizontally.
            if (_viewMode != ViewMode.eViewPerspective  | _RealPrintFrameMode == true)
            {
                float cam_Height = 20;
                float ratio;

                ratio = (float)(_dist / (10f - 90f / cam_Height));
                float X_min;
                float X_max;
                float Y_min;
                float Y_max;

                X_min = -aspect * ratio;
                X_max = aspect * ratio;

                Y_max = 1 * ratio;
                Y_min = -1 * ratio;
                // GL.Ortho multiplies whichever matrix is current; unlike the perspective branch,
                // this branch selects no matrix mode.
                GL.Ortho(X_min, X_max, Y_min, Y_max, _near, _far);
            }
            else
            {
                Matrix4 p = Matrix4.CreatePerspectiveFieldOfView((float)(_fov * Math.PI / 180), aspect, (float)_near, (float)_far);
                GL.MatrixMode(MatrixMode.Projection);
                // Multiplies onto the current projection matrix rather than replacing it.
                GL.MultMatrix(ref p);
            }
        }

        public void ZoomIn(float rate)
        {
            if (_viewMotionMode == telvoVia.ViewingMode.eViewingEye)
            {
                // Shrinks the distance by the given fraction: rate 0.1 at dist 5 gives 4.5,
                // floored at 0.25; the far plane follows at dist + 500.
                _dist = _dist + _dist * (-rate);

                if (_dist < 0.25) _dist = 0.25;

                _far = _dist + 500;

           }
            else
            {
                // In the fixed-eye mode the eye slides rate units along the horizontal part of the
                // view direction; its Y and the center stay unchanged.
                Vector3d Dif = Vector3d.Normalize(Vector3d.Subtract(lookAt, position));
                Vector2d DifVec2 = Vector2d.Normalize(new Vector2d(Dif.X, Dif.Z));

                position.X += DifVec2.X * rate;
                position.Z += DifVec2.Y * rate;
            }

        }
        public void ZoomOut(float rate)
        {
            if (_viewMotionMode == telvoVia.ViewingMode.eViewingEye)
            {
                // Grows the distance by the fraction, capped at 500, so the far plane never
                // exceeds 1000.
                _dist = _dist + _dist * rate;

                if (_dist > 500) _dist = 500;

                _far = _dist + 500;
            }
            else
            {
                Vector3d Dif = Vector3d.Normalize(Vector3d.Subtract(lookAt, position));
                Vector2d DifVec2 = Vector2d.Normalize(new Vector2d(Dif.X, Dif.Z));

                position.X -= DifVec2.X * rate;
                position.Z -= DifVec2.Y * rate;
            }
        }

        public void SetRealSize(RectangleF print_margin, int print_orient, int print_Layout)
        {
            // Orientation 0 takes the margin width, any other value takes the height.
            double targetwidth = (double)(((int)print_orient == 0)?print_margin.Width:print_margin.Height);
            double ratio;

            targetwidth *= 0.254f;
            ratio = 182 / targetwidth;
            // dist = targetwidth·0.254/364; a width of 1000 gives 254 and then about 0.698.
            this.dist = 0.5 / ratio;

            if ((int)print_Layout == 1) this.dist = this.dist * 0.5;

            Vector3d vCamDifDir = Vector3d.Normalize(Vector3d.Subtract(this.lookAt, this.position));
            // Keeps the eye and the view direction and moves the center to the new distance.
            this.lookAt = this.position + vCamDifDir * this.dist;
        }
    }
}
