namespace Map
{
    /// <summary>
    /// 色阶: a colour band starting at value (maps\colorJs.txt).
    /// </summary>
    public class ValueToColor
    {
        public double value;
        public int A;
        public int R;
        public int G;
        public int B;
    }
}
