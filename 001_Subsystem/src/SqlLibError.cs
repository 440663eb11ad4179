using System.Data.SQLite;
using Microsoft.VisualBasic;
using ComputerID;
using System.ServiceModel;

namespace Subsystem
{
}
