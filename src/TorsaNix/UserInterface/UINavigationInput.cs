using UnityEngine;

namespace TorsaNix.UserInterface {

    /// <summary>
    /// Interface to implement if you need to interact with input navigation (keyboard, pad..)
    /// </summary>
    public interface UINavigationInput {

        /// <summary>
        /// Call this method to interact with inputs in the object. This method is call when the object is viewable and not completely hiden or disabled. 
        /// </summary>
        void ProcessInput(UINavigationManager navigationManager);

    }
}
