/*
 * Asks the user to change the project holder; the optional filter defaults to null.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public interface ICoreDialogService
    {
        void PromptToChangeProjectHolder(Func<IHolderInfo, bool> holderFilter = null);
    }
}
