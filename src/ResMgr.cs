namespace Agilent.TMFramework
{
    using System;
    using System.Threading;
    using System.Globalization;
    using System.Resources;
    using System.Reflection;

    /// <summary>
    /// Exposes a simple resource manager that can be used by classes within 
    /// the assembly.
    /// </summary>
    internal sealed class ResMgr
    {

        #region Fields
        // instances
        private static ResourceManager s_rm;

        #endregion

        #region Construction

        /// <summary>
        /// Private constructor that prevents external class instantiation.
        /// </summary>
        private ResMgr()
        {
        }

        #endregion

        #region Properties
        
        /// <summary>
        ///	ResourceManager used for all resources within this assembly.
        /// </summary>
        /// <remarks>
        /// The resource manager is created on first use.
        /// </remarks>
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The return value of InitResourceManager is ignored; the field is read after that
                // call has set it.
                if (s_rm == null) InitResourceManager();
                return s_rm;
            }
        }
        
        #endregion 

        #region Methods
        
        /// <summary>
        ///	Initialize the resource manager.
        /// </summary>
        /// <remarks>
        ///	The initialization is synchronized for thread-safety.
        ///	This method exists to move the locking mechanism out of the calls and
        ///	into a method (just to reduce clutter a little).
        /// </remarks>
        private static ResourceManager InitResourceManager()
        {
            // This outer test skips the lock once the manager exists, so only the earliest calls
            // pay for Monitor.Enter.
            if( s_rm == null)
            {
                Type	resType = typeof (ResMgr);
                string	baseName;

                // Locking here is acceptable, as long as we assume that this
                // method will only be called infrequently.
                Monitor.Enter(resType);
                // The lock is taken on the ResMgr Type object. The finally block releases it even
                // if the ResourceManager constructor throws.
                try 
                {
                    // Repeated inside the lock, so two threads that both passed the outer test
                    // create only one manager.
                    if( s_rm == null) 
                    {
                        // Initialize the resource manager.
                        baseName = resType.Namespace + ".Res";
                        // Resources are looked up under the namespace plus ".Res", here
                        // "Agilent.TMFramework.Res", in the assembly that holds ResMgr. Renaming
                        // the namespace changes that name.
                        s_rm = new ResourceManager(baseName, resType.Module.Assembly);	
                    }
                }
                finally 
                {
                    Monitor.Exit(resType);
                }
            }
            return s_rm;
        }
                
        /// <summary>
        /// Retrieves the value of the specified string resource for the current culture.
        /// </summary>
        /// <param name="name">The key (name) of the string resource to retrieve.</param>
        /// <returns>The value of the resource of type System.String; otherwise, if name 
        /// cannot be found in the resource set, this method returns null.</returns>
        /// <exception cref="System.InvalidOperationException">The resource is not a string.</exception>
        /// <remarks>
        /// To improve performance, GetString does not retrieve a resource each time it is called. 
        /// Instead, it first calls the ResourceManager.GetObject method to retrieve a resource, 
        /// and then caches the resource in an internal Hashtable object. Subsequent calls to 
        /// ResourceManager.GetString with the same resource name retrieve the resource from the cache.
        /// </remarks>
        internal static string GetString(string name)
        {
            // Every accessor repeats this lazy creation, so none of them can call through a null
            // field.
            if( s_rm == null)
                InitResourceManager();

            // Returns null for a missing key. Callers in this library pass the result straight
            // into exception constructors.
            return s_rm.GetString(name);
        }

        /// <summary>
        /// Retrieve the value of the specified string resource for the specified culture.
        /// </summary>
        /// <param name="name">The key (name) of the string resource to retrieve.</param>
        /// <param name="culture">A CultureInfo object that represents the local culture for which 
        /// the resource is localized. If the resource is not localized for this culture, the
        /// resource fallback process is followed; if the culture is null, the culture of the
        /// current thread is used.</param>
        /// <returns>The value of the resource localized for the specified culture, or null if name 
        /// cannot be found in a resource set.</returns>
        /// <exception cref="System.InvalidOperationException">The resource is not a string.</exception>
        /// <remarks>
        /// To improve performance, GetString does not retrieve a resource each time it is called. 
        /// Instead, it first calls the ResourceManager.GetObject method to retrieve a resource,
        /// and then caches the resource in an internal Hashtable object. Subsequent calls to 
        /// ResourceManager.GetString with the same resource name and culture retrieve the resource 
        /// from the cache.
        /// </remarks>
        internal static string GetString(string name, CultureInfo culture)
        {
            if( s_rm == null)
                InitResourceManager();

            // A null culture makes ResourceManager use the current thread's UI culture.
            return s_rm.GetString(name, culture);
        }

        /// <summary>
        /// Returns the value of the specified resource for the current UI culture.
        /// </summary>
        /// <param name="name">The key (name) of the resource to retrieve.</param>
        /// <returns>The value of the resource, or null if it cannot be found.</returns>
        /// <remarks>
        /// To improve performance, GetObject does not retrieve a resource each time it is called. 
        /// Instead, it first calls the GetObjectInternal method to retrieve the resource, and then 
        /// caches it in an internal hash table object. Subsequent calls to GetObject with the same 
        /// resource name retrieve the resource from the hash table.
        /// </remarks>
        internal static object GetObject(string name)
        {
            if( s_rm == null)
                InitResourceManager();

            return s_rm.GetObject(name);
        }

        /// <summary>
        /// Returns the value of the specified non-string resource using the given culture information.
        /// </summary>
        /// <param name="name">The key (name) of the resource to retrieve.</param>
        /// <param name="culture">The culture for which the resource is localized.</param>
        /// <returns>The value of the resource, or null if it cannot be found.</returns>
        /// <remarks>
        /// GetObject performs a case-sensitive lookup using the specified key.
        /// 
        /// To improve performance, GetObject retrieves a resource once it has been retrieved for a given
        /// key in a specified culture; it caches it in an internal hashtable.  Subsequent calls to GetObject
        /// with the same resource name retrieve the resource from the hashtable and do not require a disk load.
        /// </remarks>
        internal static object GetObject(string name, CultureInfo culture)
        {
            if( s_rm == null) 
                InitResourceManager();

            return s_rm.GetObject(name, culture);
        }
        
        #endregion 
    }
}
