/*
 * Holds a colored text label whose Y position MoveMe lowers by speed, 0.33 units per call, so it
 * drifts upward.
 */
using System;
using Microsoft.Xna.Framework;

namespace Contra_4_Player
{
    class Scroll
    {
        public float locationX, locationY, speed;
        public String myText;
        public Color myColor;

        public Scroll()
        {
            speed = 0.33f;
        }

        /// <summary>
        /// Sets the position, text and color, and leaves speed unchanged.
        /// </summary>
        public void New_Scroll(float x, float y, String text, Color color)
        {
            locationX = x;
            locationY = y;
            myText = text;
            myColor = color;
        }

        public void MoveMe()
        {
            locationY -= speed;
        }

    }
}
