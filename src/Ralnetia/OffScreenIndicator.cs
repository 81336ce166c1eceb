using System.Collections.Generic;
using UnityEngine;

namespace Ralnetia
{
    /// <summary>
    /// Keeps the targets that the off-screen indicators point at.
    /// </summary>
    public class OffScreenIndicator : MonoBehaviour
    {
        public List<FixedTarget> targets = new List<FixedTarget>();

        public void AddIndicator(Transform target, int indicatorID)
        {
            targets.Add(new FixedTarget { target = target, indicatorID = indicatorID });
        }

        public void RemoveIndicator(Transform target)
        {
            targets.RemoveAll(t => t.target == target);
        }
    }
}
