// Stand-in for the control suite's command attribute (absent framework).
using System;

namespace DevExpress.Mvvm.DataAnnotations {
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute {
        public CommandAttribute() { }
        public CommandAttribute(bool isCommand) { }
        public string Name { get; set; }
        public bool UseCommandManager { get; set; }
    }
}
