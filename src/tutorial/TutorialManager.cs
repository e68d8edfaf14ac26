/*
 * Records the tutorial steps done; Clear forgets them all, as an account switch needs.
 */
using System.Collections.Generic;

namespace tutorial
{
    class TutorialManager
    {
        // The tutorial steps done.
        public List<int> DoneSteps { get; private set; } = new List<int>();

        public void Clear()
        {
            DoneSteps.Clear();
        }
    }
}
