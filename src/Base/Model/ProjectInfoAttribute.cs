using System;
using System.Reflection;

namespace GARDENOR.Calibration.Base.Model
{
    /// <summary>
    /// Marks a class with the id and name of the project it serves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ProjectInfoAttribute : Attribute
    {
        public ProjectInfoAttribute(string projectId, string projectName)
        {
            ProjectId = projectId;
            ProjectName = projectName;
        }

        public string ProjectId { get; }

        public string ProjectName { get; }

        /// <summary>
        /// The loaded, non-abstract class implementing T whose attribute carries the project id, or null.
        /// </summary>
        public static Type GetMatchedClassType<T>(string projectId)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    ProjectInfoAttribute info = type.GetCustomAttribute<ProjectInfoAttribute>();
                    if (info != null && info.ProjectId == projectId && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
                        return type;
                }
            }
            return null;
        }
    }
}
