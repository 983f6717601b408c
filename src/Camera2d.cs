/*
 * Camera2d builds the view matrix for a 2D scene. get_transformation clamps the requested centre
 * so the viewport stays between two corner points, stores the resulting top-left corner in
 * _center, and returns a matrix that scales by Zoom and then translates by minus that corner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Contra_4_Player
{
    class Camera2d
    {
        protected float _zoom; // Camera Zoom
        public Matrix _transform; // Matrix Transform
        public Vector2 _pos; // Camera Position
        public Vector2 _center;
        protected float _rotation; // Camera Rotation

        public Camera2d()
        {
            _zoom = 1.0f;
            _rotation = 0.0f;
            _pos = Vector2.Zero;
        }

        // Sets and gets zoom
        public float Zoom
        {
            get { return _zoom; }
            // Clamped to at least 0.1, so a zero or negative zoom never reaches the matrix.
            set { _zoom = value; if (_zoom < 0.1f) _zoom = 0.1f; } // Negative zoom will flip image
        }

        public float Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        // Auxiliary function to move the camera
        public void Move(Vector2 amount)
        {
            _pos += amount;
        }
        // Get set position
        public Vector2 Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// With width 800, left.X 0 and position.X 300, position.X becomes 400 and _center.X
        /// becomes 0. Y is checked against right before left, so in an area shorter than the
        /// viewport the top edge wins; for X the right edge wins.
        /// </summary>
        public Matrix get_transformation(GraphicsDevice graphicsDevice, float ViewportWidth, float ViewportHeight, Vector2 position, Vector2 left, Vector2 right)
        {
            if (position.X - ViewportWidth / 2 < left.X)
            {
                position.X = left.X + ViewportWidth / 2;
            }
            if (position.X + ViewportWidth / 2 > right.X)
            {
                position.X = right.X - ViewportWidth / 2;
            }


            if (position.Y + ViewportHeight / 2 > right.Y)
            {
                position.Y = right.Y - ViewportHeight / 2;
            }
            if (position.Y - ViewportHeight / 2 < left.Y)
            {
                position.Y = left.Y + ViewportHeight / 2;
            }

            _center = new Vector2(position.X - ViewportWidth / 2, position.Y - ViewportHeight / 2);
            _transform = Matrix.CreateScale(new Vector3(Zoom, Zoom, 1)) * Matrix.CreateTranslation(new Vector3(-_center.X, -_center.Y, 0));
            return _transform;
        }


    }
}
