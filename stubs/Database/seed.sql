-- Stand-in data: a few companies, employees and one mobile clock device each, so that a first
-- start has something to sync. The CNPJs match stubs/MobileApi/data.json.
INSERT INTO suricato.tbempre (codiempr, nomeempr, apelempr, numetele, homepage, emprcnpj) VALUES
    (1, 'Alfa Industria Ltda', 'Alfa', '1133334444', 'www.alfa.example', '11222333000181'),
    (2, 'Beta Comercio SA', 'Beta', '2133335555', 'www.beta.example', '44555666000172'),
    (3, 'Gama Servicos ME', 'Gama', '3133336666', '', '77888999000153'),
    (4, 'Delta Transportes', 'Delta', '4133337777', '', NULL);
INSERT INTO suricato.tbtipositua VALUES (1, 'Trabalhando'), (7, 'Demitido');
INSERT INTO suricato.tbsitua VALUES (1, 1), (7, 7);
INSERT INTO suricato.tbpessoa VALUES
    (1001, 'Ana Souza'), (1002, 'Bruno Lima'), (1003, 'Carla Dias'), (1004, 'Diego Alves'), (1005, 'Elisa Rocha');
INSERT INTO suricato.tbcolab (idcolab, idpessoa, codiempr, codimatr, tipocola, situafas, numecpf, numepis, dataadmi) VALUES
    (1, 1001, 1, 101, 1, 1, 52998224725, '12345678901', '2020-02-03'),
    (2, 1002, 1, 102, 1, 1, 11144477735, '12345678902', '2021-05-10'),
    (3, 1003, 1, 103, 1, 7, 39053344705, '12345678903', '2019-08-19'),
    (4, 1004, 2, 201, 1, 1, 86288366757, '12345678904', '2022-01-17'),
    (5, 1005, 2, 202, 1, 1, 71428793860, '12345678905', '2023-03-01');
INSERT INTO suricato.tbfichacompl VALUES
    (1, 'ana.souza@alfa.example.com'), (2, 'bruno.lima@alfa'), (3, 'carla.dias@alfa.example.com'),
    (4, 'diego.alves@beta.example.com'), (5, 'elisa.rocha@beta.example.com');
INSERT INTO suricato.tbacesscolab VALUES (1, 'S', 0), (2, 'S', 0), (3, 'S', 0), (4, 'S', 0), (5, 'N', 0);
INSERT INTO suricato.tbmodelcontr VALUES (20), (10);
INSERT INTO suricato.tbmodelcodin VALUES (5, 20), (6, 10);
INSERT INTO suricato.tbplant VALUES (10, 1), (20, 2), (30, 3);
INSERT INTO suricato.tbcodin (idcodin, codiplan, codicole, numeendecole, codimodecole, liceativ) VALUES
    (1, 10, 501, 'MOBILE-ALFA', 5, 'S'),
    (2, 10, 509, 'MOBILE-ALFA-OLD', 5, 'N'),
    (3, 20, 502, 'MOBILE-BETA', 5, 'S'),
    (4, 30, 503, 'REP-GAMA', 6, 'S');
