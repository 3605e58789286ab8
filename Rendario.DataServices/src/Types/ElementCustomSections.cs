using System.Collections.Generic;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// The custom sections of one element, each in its typed form where the scope is known.
    /// </summary>
    public class ElementCustomSections : List<IElementCustomSection>
    {
    }
}
