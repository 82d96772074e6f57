using UnityEngine;

namespace Landfall.TABS
{
    public class BlinkDagger : AttackEffect
    {
        // The unit that holds the weapon blinks to its target
        public override void DoEffect(Transform target)
        {
            transform.parent.position = target.position;
        }
    }
}
