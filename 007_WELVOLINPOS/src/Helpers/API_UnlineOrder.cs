/*
 * Adds a list of order entities to the inherited code and msg; the list stays null unless
 * assigned.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_UnlineOrder : API_BaseEntity
    {
        public List<API_UnlineOrderEntity> orders { get; set; }
    }
}
