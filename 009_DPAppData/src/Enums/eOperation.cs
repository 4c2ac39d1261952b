namespace DirectPlanning
{
    public enum eOperation
    {
        Add = 0,
        Divide = 1,
        Multiply = 2,
        Subtract = 3,
    }
}
