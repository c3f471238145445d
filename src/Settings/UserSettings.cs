/*
 * Adds the public parameterless constructor for the partial UserSettings class.
 */
namespace App.Settings {
    
    
    internal sealed partial class UserSettings {
        
        public UserSettings() {
        }
    }
}
