/*
 * Each call builds a new StairwayEntities, so contexts and the objects they track are not shared
 * between callers.
 */
namespace LazyTest.Db
{
    public static class StairwayDb
    {
        public static StairwayEntities GetContext()
        {
            return new StairwayEntities();
        }
    }
}
