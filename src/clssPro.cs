/*
 * A plain holder for a width, a height (Hight) and an X and Y position. The properties store and
 * return values as given, with no checks.
 */
namespace DesApplication
{
    public class clssPro
    {
        private int width;
        private int hight;
        private int x;
        private int y;

        public int Width 
        {
            set {  width = value;}
            get { return width;}
        }

        public int Hight
        {
            set { hight = value; }
            get { return hight; }
        }

        public int X
        {
            set { x = value; }
            get { return x ; } 
        }

        public int Y
        {
            set { y = value; }
            get { return y; }
        }
    }
}
