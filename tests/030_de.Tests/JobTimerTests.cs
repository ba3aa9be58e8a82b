/*
 * Checks how JobTimer runs one-off custom jobs. A job whose due time has passed runs on the next
 * DoJobUpdate and is then dropped, while a job due later stays queued. A forced add under an
 * existing name takes the place of the earlier job.
 */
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

            // A second update shows that a finished job is not run again: the due job's counter
            // stays at 1.
            timer.DoJobUpdate();
            timer.DoJobUpdate();

            Assert.Equal(1, faellig);
            Assert.Equal(0, spaeter);
            // Once a job has run, GetJobInfo no longer finds it by name.
            Assert.Null(timer.GetJobInfo("faellig"));
            Assert.NotNull(timer.GetJobInfo("spaeter"));
        }

        /// <summary>
        /// Wie CreateMergeDBJob einen Auftrag neu plant: das Überschreiben ersetzt Zeit und Funktion.
        /// </summary>
        [Fact]
        public void UeberschriebenerJob_FuehrtNeueFunktionAus()
        {
            var timer = new JobTimer("Test", () => TimeSpan.FromHours(1), s => { }, true, false);
            int alt = 0, neu = 0;
            timer.AddCustomTimerJobForced((info, auto) => { alt++; return true; }, "merge", DateTime.Now.AddHours(5), true);
            // The forced add reports true even though "merge" already exists.
            Assert.True(timer.AddCustomTimerJobForced((info, auto) => { neu++; return true; }, "merge", DateTime.Now.AddMinutes(-1), true));

            timer.DoJobUpdate();

            // The first function never runs, because its entry was replaced before any update.
            Assert.Equal(0, alt);
            Assert.Equal(1, neu);
        }
    }
}
