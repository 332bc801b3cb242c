namespace TemApp.OneOmp.Generic.Pillar
{
    using System;
    using Rendario.Applications.Common.Omp.Interface;

    /// <summary>
    /// Unavailable Biprism is the default implementation of the IBiprisms interface
    /// </summary>
    public class UnAvailableBiprisms : IBiprisms
    {
        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        bool IBiprisms.IsAvailable => false;

        /// <summary>
        /// Gets the names of the available biprisms
        /// </summary>
        /// <value>
        /// The names of biprisms.
        /// </value>
        public string[] Names
        {
            get
            {
                // An empty list, not a throw, so enumerating names is always harmless; GetBiprism
                // still throws for any name.
                return Array.Empty<string>();
            }
        }

        /// <summary>
        /// Gets the biprism based on the specified name
        /// </summary>
        /// <returns>Always throws an argument exception, as no biprism is available.</returns>
        /// <param name="name">The name of the Biprism.</param>
        public IBiprism GetBiprism(string name)
        {
            // Throws for every name, including null, since the list of names is empty.
            throw new ArgumentException("Biprism '" + name + "' not found.");
        }
    }
}
