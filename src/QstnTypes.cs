/*
 * Question kinds numbered 0 to 5 in declared order; ToStr gives each kind a text label.
 */
namespace LazyTest.Db
{
    public enum QstnTypes
    {
        Combination,
        Completion,
        Judgement,
        MultipleChoice,
        ShortAnswer,
        SingleChoice
    }
}
