using System;
using Xunit;

public class LibraryStandInTests
{
    [Fact]
    public void ServerListIsReadThroughSimpleJson()
    {
        var data = new SelectServerData();
        data.Init("{\"server\" : [ {\"ip\" : \"127.0.0.1\", \"port\": \"2016\", \"sName\" : \"内测服\", \"sId\": \"0\", \"state\" : \"1\", \"activation_code\": \"1\", \"ranking\": \"3\" },"
            + " {\"ip\" : \"127.0.0.1\", \"port\": \"3000\", \"sName\" : \"外测服\", \"sId\": \"1\", \"state\" : \"0\", \"activation_code\": \"0\" }]}");

        Assert.Equal(2, data.wsServers.Count);
        SelectServerData.WsServerUnit first = data.wsServers[0], second = data.wsServers[1];
        Assert.Equal(("127.0.0.1", 2016, "内测服", 0, 1, true, "3"), (first.ip, first.port, first.sName, first.sId, first.state, first.isNeedJHM, first.ranking));
        Assert.Equal((3000, 1, 0, false), (second.port, second.sId, second.state, second.isNeedJHM));
        Assert.Null(second.ranking);
        Assert.Equal(1, data.getGameIndex(second));

        var empty = new SelectServerData();
        empty.Init("{\"server\": []}");
        Assert.Empty(empty.wsServers);
        Assert.Null(empty.gameSever);

        // An entry without activation_code aborts the whole list.
        Assert.Throws<ArgumentNullException>(() => data.Init("{\"server\": [{\"ip\": \"127.0.0.1\", \"port\": \"1\", \"sName\": \"x\", \"sId\": \"1\", \"state\": \"1\"}]}"));
    }
}
