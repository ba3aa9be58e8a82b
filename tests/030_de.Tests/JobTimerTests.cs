using System;
using de.syriRia.Terminplaner.ServiceScheduler;
using Xunit;

namespace Tests030
{
    public class JobTimerTests
    {
        [Fact]
        public void FaelligerJobLaeuftEinmal_SpaetererWartet()
        {
            var timer = new JobTimer("Test", () => TimeSpan.FromHours(1), s => { }, true, false);
            int faellig = 0, spaeter = 0;
            timer.AddCustomTimerJob((info, auto) => { faellig++; return true; }, "faellig", DateTime.Now.AddMinutes(-1));
            timer.AddCustomTimerJob((info, auto) => { spaeter++; return true; }, "spaeter", DateTime.Now.AddHours(5));

            timer.DoJobUpdate();
            timer.DoJobUpdate();

            Assert.Equal(1, faellig);
            Assert.Equal(0, spaeter);
            Assert.Null(timer.GetJobInfo("faellig"));
            Assert.NotNull(timer.GetJobInfo("spaeter"));
        }
    }
}
