/*
 * Lists the ways a CSV reader may treat an empty input line.
 */
namespace CsvFile
{
    public enum EmptyLineBehavior
    {
        NoColumns = 0,
        EmptyColumn = 1,
        Ignore = 2,
        EndOfFile = 3,
    }
}
