/*
 * Evaluation categories numbered from 0; without a modifier, the enum is internal.
 */
namespace Entrepreneur.World
{
    enum EvaluationCategory
    {
        References = 0,
        Relationship,
        Content,
        TCO,
        Time,
        Presentation
    }
}
