namespace GARDENOR.MaxSign.HAL.Interface.ErrorCode
{
    /// <summary>
    /// Error codes.
    /// </summary>
    public enum ErrorCodeKind
    {
        Success,
        Failure
    }
}
