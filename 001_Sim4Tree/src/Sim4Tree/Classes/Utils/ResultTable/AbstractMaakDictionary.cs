/*
 * Base type whose subclasses build and return a dictionary from T keys to Y values.
 */
using System.Collections.Generic;

namespace Sim4Tree.Classes.Utils.ResultTable
{
    public abstract class AbstractMaakDictionary<T,Y>
    {
        public abstract IDictionary<T, Y> MaakDictionary();
    }
}
