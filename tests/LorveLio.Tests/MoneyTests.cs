using System;
using LorveLio;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// MoneyProcess.GetCost for each tariff kind, on a vehicle type of this run's own whose tariff rows the back office
    /// saves (ComputerProcess.accessData); setcard.kind is switched like the back office does and put back at once.
    /// </summary>
    public class MoneyTests
    {
        static readonly DateTime In = new DateTime(2026, 12, 1, 8, 0, 0);
        static readonly string Part = Tariffs();

        static string Tariffs()
        {
            Fixture.Configs();
            string part = new Random().Next(1000, 1000000).ToString();
            // normal1..3, night, hourbegin, hourend, phuthu bd/kt, phuthu cost, iscongdon, unit ticket, money ticket
            Tariff("0", part, "0", "0", "0", "0", "0", "0", "0", "0", "1", "0", "0", "0");
            Tariff("1", part, "7000", "9000", "11000", "12", "18", "6", "0", "0", "0", "0", "0", "0");
            Tariff("2", part, "3000", "2000", "1000", "5000", "4", "4", "18", "6", "2", "0", "30", "500");
            return part;
        }

        static void Tariff(string kind, string part, params string[] v)
        {
            var c = new ComputerProcess();
            Computer t = c.computer;
            t.ID = kind; t.IdPart = part;
            t.Normal1 = v[0]; t.Normal2 = v[1]; t.Normal3 = v[2]; t.Night = v[3]; t.HourBegin = v[4]; t.HourEnd = v[5];
            t.PhuThuBD = v[6]; t.PhuThuKT = v[7]; t.PhuThuCost = v[8]; t.IsCongDon = v[9]; t.UnitTicketLimit = v[10]; t.MoneyTicketLimit = v[11];
            Assert.Equal(ComputerProcess.computerStatus.themthanhcong, c.accessData());
        }

        static Car Stay(DateTime start, DateTime end, TicketMonth ticket = null)
        {
            var car = new Car { IdPart = Part, TimeStart = start, TimeEnd = end };
            if (ticket == null)
                car.ticketMonth.isTicketmoth = false; // as MoneyCalculator prices a stay
            else
                car.ticketMonth = ticket;
            return car;
        }

        // GetCost with setcard.kind (and isGetMoneyTicket) set as the back office saves them, then put back.
        static int Cost(string kind, Car car, string getMoneyTicket = null)
        {
            UserCar admin = new UserCarProcess("admin", "admin").UserCar;
            SetCard sc = SetCardProcess.getSetCard();
            string oldKind = sc.Kind, oldGet = sc.IsGetMoneyTicket;
            sc.Kind = kind;
            sc.IsGetMoneyTicket = getMoneyTicket ?? oldGet;
            Assert.True(SetCardProcess.updateSetCard(sc, admin));
            try
            {
                return MoneyProcess.GetCost(car);
            }
            finally
            {
                sc = SetCardProcess.getSetCard();
                sc.Kind = oldKind;
                sc.IsGetMoneyTicket = oldGet;
                SetCardProcess.updateSetCard(sc, admin);
            }
        }

        [Fact]
        public void FreeTariffAndUntariffedTypeChargeNothing()
        {
            Assert.Equal(0, Cost("0", Stay(In, In.AddDays(3))));
            var untariffed = Stay(In, In.AddHours(5));
            untariffed.IdPart = "999999999";
            Assert.Equal(0, Cost("2", untariffed)); // a vehicle type with no tariff row is not charged
        }

        [Fact]
        public void CongVanTariffIsPricedAsSteppedAfterJune2026()
        {
            Assert.Equal(5000, Cost("1", Stay(In, In.AddHours(5))));
        }

        [Theory]
        [InlineData(30, 0, 500)]       // up to UnitTicketLimit minutes: MoneyTicketLimit
        [InlineData(240, 0, 3000)]     // then Normal1 up to HourBegin hours
        [InlineData(240, 30, 5000)]    // a later exit second rounds up to the next hour
        [InlineData(241, 0, 5000)]     // a started hour counts: Normal1 + Normal2 up to HourBegin + HourEnd
        [InlineData(480, 0, 5000)]
        [InlineData(540, 0, 6000)]     // each started block of PhuThuCost hours beyond adds Normal3
        [InlineData(600, 0, 6000)]
        [InlineData(1560, 0, 14000)]   // 26 hours: whole hours, not the hour of the day
        public void SteppedTariffRoundsUpHoursThroughItsTiers(int minutes, int seconds, int fee)
        {
            Assert.Equal(fee, Cost("2", Stay(In, In.AddMinutes(minutes).AddSeconds(seconds))));
        }

        [Theory]
        [InlineData("2", 5000)]
        [InlineData("1", 9000)] // an expired ticket keeps the công văn rule: its night price (18h-6h)
        [InlineData("0", 0)]
        public void ExpiredTicketIsChargedFromItsEndDate(string kind, int fee)
        {
            var ticket = new TicketMonth { DateEnd = DateTime.Today.AddDays(-3).AddSeconds(-1) };
            Assert.Equal(fee, Cost(kind, Stay(ticket.DateEnd.AddDays(-10), ticket.DateEnd.AddHours(5), ticket)));
        }

        [Fact]
        public void ValidTicketPaysItsTicketPricesAndUnchargedExpiredTicketNothing()
        {
            // weekdays without free hours at CostNormal an hour, past the PhuThuBD (18) hours the ticket covers
            var prices = Activator.CreateInstance(typeof(Computer).Assembly.GetType("LorveLio.ComputerTicketProcess"));
            var t = (ComputerTicket)prices.GetType().GetProperty("ComputerTicket").GetValue(prices);
            t.IDPart = Part; t.CostNormal = 2500;
            prices.GetType().GetMethod("accessDataTicket").Invoke(prices, null);
            var valid = new TicketMonth { DateEnd = DateTime.Today.AddDays(10) };
            Assert.Equal(4 * 2500 + 1000, Cost("2", Stay(In.Date.AddHours(1), In.Date.AddHours(23), valid))); // + Normal3 once they are used
            var expired = new TicketMonth { DateEnd = DateTime.Today.AddDays(-3) };
            Assert.Equal(0, Cost("2", Stay(expired.DateEnd, expired.DateEnd.AddHours(5), expired), "False"));
        }

        [Fact]
        public void StayIsPricedByTheWholeRuleWhenTheTicketMoneyFlagIsUnset()
        {
            string flag = SetCardProcess.getSetCard().IsGetMoneyTicket;
            Assert.Equal(1, UsingSql.Proccess("update setcard set isgetmoneyticket = NULL"));
            try
            {
                Assert.Equal(5000, MoneyProcess.GetCost(Stay(In, In.AddHours(5)))); // setcard.kind as seeded: 2, stepped
            }
            finally
            {
                UsingSql.Proccess("update setcard set isgetmoneyticket = '" + flag + "'");
            }
        }
    }
}
