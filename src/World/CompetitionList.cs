/*
 * A serializable list of Competition entries that adds nothing to the base List.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable()]
    public class CompetitionList : List<Competition>
    {
        public CompetitionList()
        {
        }
    }
}
