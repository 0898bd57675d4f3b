/*
 * Enums rank task priority and track task state, numbered implicitly from 0 upward.
 */
namespace BradaTo.Framework;

public enum BagelTaskPriority
{
    Low,
    Normal,
    High,
}

public enum BagelTaskState
{
    Init,
    Active,
    Handeled,
}
