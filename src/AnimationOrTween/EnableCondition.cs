/*
 * Three enable choices, with default values 0, 1 and 2 in order.
 */
namespace AnimationOrTween
{
public enum EnableCondition
{  
    DoNothing,  
    EnableThenPlay,  
    IgnoreDisabledState
}
}
