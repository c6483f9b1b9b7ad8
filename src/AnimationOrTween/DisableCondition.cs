/*
 * Whether to disable after play: -1 after reverse, 0 never, 1 after forward.
 */
namespace AnimationOrTween
{
public enum DisableCondition
{  
    DisableAfterReverse = -1,  
    DoNotDisable,
    DisableAfterForward
}
}
