namespace DpWpf.Converters
{
    /// <summary>
    /// Operation applied by OperationConverter.
    /// </summary>
    public enum eOperation
    {
        Add,
        Subtract,
        Multiply,
        Divide
    }
}
