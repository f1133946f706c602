using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PluginContracts;

namespace PluginHandler
{
    /// <summary>
    /// Finds the exercise plug-ins: every public class in a DLL of the plug-in folder that
    /// implements ICWPlugin.
    /// </summary>
    public class PluginLoader
    {
        /// <summary>
        /// Returns null when the folder does not exist.
        /// </summary>
        public static ICollection<ICWPlugin> LoadPlugins(string path)
        {
            if (!Directory.Exists(path))
                return null;

            List<ICWPlugin> plugins = new List<ICWPlugin>();
            foreach (string dll in Directory.GetFiles(path, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(dll);
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (type.IsClass && !type.IsAbstract && typeof(ICWPlugin).IsAssignableFrom(type))
                        plugins.Add((ICWPlugin)Activator.CreateInstance(type));
                }
            }
            return plugins;
        }
    }
}
