using System.Resources;

// The embedded Properties.Resources are English; LocalizedCultureCollection reads this.
[assembly: NeutralResourcesLanguage("en")]
